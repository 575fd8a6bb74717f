/*
 * Holds, for each section of a batch file, a table of title and parameter names with matching
 * value and range arrays, fills the values from the shared parameter object by reflection, and
 * writes them out as text. createArrays must run first: it builds every prompt array, sizes each
 * value array to its prompt array so that index i of a value belongs to prompt i, and sets the
 * ranges. Each getData method then copies, for prompts 1 onward, the public field of
 * TransAppletParametersData with that exact name from the BatchLayer's tranAppletPara. Each
 * PrintData method appends the section title and one name=value line per entry to the caller's
 * StringBuilder, so the save order is createArrays, then getData, then PrintData. Index 0 of every
 * value array belongs to the title and is neither filled nor printed.
 */
using System;
using System.Linq;
using System.Text;
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// The batch code table: for each section, its title and prompts, the values
	/// that BatchLayerCompiler reads and BatchLayerLoad applies, the ranges that
	/// BatchLayerDataCheck checks, and the execution codes.
	/// An entry's prompt is the name of the parameter that it carries.
	/// </summary>
	internal class BatchLayerSave_abm70Low
	{
		/// <summary>
		/// The owning BatchLayer, set once by the constructor; createArrays reads its cst for the
		/// execution codes, getData reads its tranAppletPara, and setText and appendText forward to
		/// it.
		/// </summary>
		private BatchLayer abmb;
		/// <summary>
		/// createMax fills every Max entry with this value, and createArrays then lowers selected
		/// entries; every Min starts at 0.
		/// </summary>
		private const int valueLimit=10000;	//	upper bound of a value with no range of its own

		//	Prompts: index 0 is the title of the section
		//-------------------------------------------------------------------------
		internal string[] headerPrompt, inputPrompt, imagePreProcPrompt, imageProcPrompt, reductionPrompt,
			signaturePrompt, unsupervisedPrompt, bioFilterPrompt, neuralFilterPrompt, neuralNetPrompt,
			smallSegmentPrompt, additionalIntPrompt, additionalStringPrompt;

		//	Values and ranges
		//-------------------------------------------------------------------------
		internal string[] inputValue, additionalStringValue;
		/// <summary>
		/// Null until createArrays runs, then as long as the matching prompt array; int entries
		/// start at 0 and string entries at null until a getData call overwrites them.
		/// </summary>
		internal int[] headerValue, imagePreProcValue, imageProcValue, reductionValue, signatureValue,
			unsupervisedValue, bioFilterValue, neuralFilterValue, neuralNetValue, smallSegmentValue,
			additionalIntValue;
		/// <summary>
		/// Range arrays exist for the ten int sections from header to smallSegment; input,
		/// additionalInt and additionalString get none in this class. Each Min/Max pair is
		/// index-aligned with its prompt array, so entry i bounds the value of prompt i.
		/// </summary>
		internal int[] headerValueMin, headerValueMax, imagePreProcValueMin, imagePreProcValueMax,
			imageProcValueMin, imageProcValueMax, reductionValueMin, reductionValueMax,
			signatureValueMin, signatureValueMax, unsupervisedValueMin, unsupervisedValueMax,
			bioFilterValueMin, bioFilterValueMax, neuralFilterValueMin, neuralFilterValueMax,
			neuralNetValueMin, neuralNetValueMax, smallSegmentValueMin, smallSegmentValueMax;

		//	Execution codes
		//-------------------------------------------------------------------------
		internal int[] executionCodeValue;
		/// <summary>
		/// Parallel to executionCodeValue: the name at index i labels the code at index i, so both
		/// lists must keep the same order and length, 15 each here.
		/// </summary>
		internal string[] executionCodeName;

		//   Constructor
		//-------------------------------------------------------------------------
		public BatchLayerSave_abm70Low(BatchLayer abmb1)
		{
			// Only stores the owner; every array stays null until createArrays is called.
			abmb=abmb1;
		}

		//
		//	createArrays
		//
		// --------------------------------------------------------------
		internal void createArrays()
		{
			// The codes are read from cst at this moment and copied as ints, so the table does not
			// follow later changes to cst until createArrays runs again.
			Constant cst=abmb.cst;
			// The smallest and largest of these codes become the range of executionCode below, so
			// adding a code outside the current span widens that range.
			executionCodeValue=new int[] {
				cst.Unsupervised_Matching1N, cst.Unsupervised_MatchingNN, cst.Unsupervised_MatchingNM2,
				cst.BioFilter_Matching1N, cst.BioFilter_MatchingNN, cst.BioFilter_MatchingNM2,
				cst.BioFilter_MatchingNM3, cst.BioFilter_MatchingNM4,
				cst.NeuralFilter_Matching1N, cst.NeuralFilter_MatchingNN, cst.NeuralFilter_MatchingNM2,
				cst.NeuralFilter_MatchingNM3, cst.NeuralFilter_MatchingNM4,
				cst.NeuralNet_Matching1N, cst.NeuralNet_MatchingNN };
			executionCodeName=new string[] {
				"Unsupervised Matching 1:N", "Unsupervised Matching N:N", "Unsupervised Matching N:M 2",
				"BioFilter Matching 1:N", "BioFilter Matching N:N", "BioFilter Matching N:M 2",
				"BioFilter Matching N:M 3", "BioFilter Matching N:M 4",
				"NeuralFilter Matching 1:N", "NeuralFilter Matching N:N", "NeuralFilter Matching N:M 2",
				"NeuralFilter Matching N:M 3", "NeuralFilter Matching N:M 4",
				"NeuralNet Matching 1:N", "NeuralNet Matching N:N" };

			// Each name after the title must equal a public field of TransAppletParametersData
			// exactly, case included, because getData finds the field by this string; the field's
			// type must also fit the value array: int for the int sections, string for input and
			// additionalString.
			headerPrompt=new string[] {
				"[Header]", "executionCode" };
			// The input values are strings and get no Min/Max arrays, so this class defines no
			// numeric range for them.
			inputPrompt=new string[] {
				"[Input]", "keyImage_absolutePath", "keyImage_segmentX", "keyImage_segmentY",
				"keyImage_segmentXlength", "keyImage_segmentYLength", "searchSource_Name",
				"searchSource_Type", "searchSource_sqlStatement" };
			// Its ranges keep the default 0 to valueLimit except at index 9, the skip percentage,
			// capped below; adding or removing a name before index 9 moves that cap onto another
			// entry.
			imagePreProcPrompt=new string[] {
				"[ImagePreProcessing]", "imagePreProcessing_BorderCut", "imagePreProcessing_MaskX",
				"imagePreProcessing_MaskY", "imagePreProcessing_MaskW", "imagePreProcessing_MaskH",
				"imagePreProcessing_MaskType", "imagePreProcessing_StickShift",
				"imagePreProcessing_SkipEmptyBorderType", "imagePreProcessing_SkipPercent",
				"imagePreProcessing_SkipEdgeFilter", "imagePreProcessing_SkipThresholdFilter",
				"imagePreProcessing_FixedPixelSizeW", "imagePreProcessing_FixedPixelSizeH",
				"imagePreProcessing_parameter14", "imagePreProcessing_parameter15" };
			// Indices 5 to 13, R1 through B3, get the colour ranges below by position, so this
			// order is part of the range table.
			imageProcPrompt=new string[] {
				"[ImageProcessing]", "imageProcessing_edgeFilter", "imageProcessing_thresholdFilter",
				"imageProcessing_cleanUpFilter", "imageProcessing_doubleProcessing", "imageProcessing_R1",
				"imageProcessing_R2", "imageProcessing_R3", "imageProcessing_G1", "imageProcessing_G2",
				"imageProcessing_G3", "imageProcessing_B1", "imageProcessing_B2", "imageProcessing_B3",
				"imageProcessing_parameter14", "imageProcessing_parameter15", "imageProcessing_parameter16",
				"imageProcessing_parameter17", "imageProcessing_parameter18", "imageProcessing_parameter19" };
			// Indices 5 to 8, the four LookAt entries, are capped at 100 below by position.
			reductionPrompt=new string[] {
				"[Reduction]", "reduction_Filter", "reduction_SegmentCut", "reduction_SizeCut",
				"reduction_BorderCut", "reduction_LookAtX", "reduction_LookAtY", "reduction_LookAtXLength",
				"reduction_LookAtYLength" };
			signaturePrompt=new string[] {
				"[Signature]", "signatureFilter", "signatureFilter_LibrarySymmetry",
				"signatureFilter_KeySymmetry", "signatureFilter_LibraryTranslationType",
				"signatureFilter_LibraryTranslationpMode", "signatureFilter_KeyTranslationType",
				"signatureFilter_KeyTranslationpMode", "signatureFilter_LibraryRotationType",
				"signatureFilter_LibraryRotationMode", "signatureFilter_KeyRotationType",
				"signatureFilter_KeyRotationMode", "signatureFilter_LibraryScaleType",
				"signatureFilter_LibraryScaleMode", "signatureFilter_KeyScaleType",
				"signatureFilter_KeyScaleMode", "signatureFilter_LibraryFlipType",
				"signatureFilter_LibraryFlipMode", "signatureFilter_KeyFlipType",
				"signatureFilter_KeyFlipMode", "signatureFilter_LibraryStretchType",
				"signatureFilter_LibraryStretchMode", "signatureFilter_KeyStretchType",
				"signatureFilter_KeyStretchMode", "signatureFilter_LibrarySkewType",
				"signatureFilter_LibrarySkewMode", "signatureFilter_KeySkewType",
				"signatureFilter_KeySkewMode", "signatureFilter_LibraryResizeType",
				"signatureFilter_LibraryResizeMode", "signatureFilter_KeyResizeType",
				"signatureFilter_KeyResizeMode", "signatureFilter_LibraryInvertColorType",
				"signatureFilter_LibraryInvertColorMode", "signatureFilter_KeyInvertColorType",
				"signatureFilter_KeyInvertColorMode", "signatureFilter_Parameter36",
				"signatureFilter_Parameter37", "signatureFilter_Parameter38", "signatureFilter_Parameter39" };
			// Index 2 is the percentage capped at 100 below; bioFilterPrompt and
			// neuralFilterPrompt use the same position, so all three lists must keep their percent
			// entry second.
			unsupervisedPrompt=new string[] {
				"[Unsupervised]", "UnsupervisedFilterFilter", "UnsupervisedFilter_Percent",
				"UnsupervisedFilter_Mode", "UnsupervisedFilter_CutOff", "UnsupervisedFilter_OutputFileType",
				"UnsupervisedFilter_ShowFile", "UnsupervisedFilter_Blurring",
				"UnsupervisedFilter_Sensitivity", "UnsupervisedFilter_UseRelativeScore",
				"UnsupervisedFilter_ShowScore", "UnsupervisedFilter_AutoSegment",
				"UnsupervisedFilter_Parameter12", "UnsupervisedFilter_Parameter13",
				"UnsupervisedFilter_Parameter14", "UnsupervisedFilter_Parameter15",
				"UnsupervisedFilter_Parameter16", "UnsupervisedFilter_Parameter17",
				"UnsupervisedFilter_Parameter18", "UnsupervisedFilter_Parameter19" };
			bioFilterPrompt=new string[] {
				"[BioFilter]", "bioFilter", "bioFilter_Percent", "bioFilter_Mode", "bioFilter_CutOff",
				"bioFilter_OutputFileType", "bioFilter_ShowFile", "bioFilter_Blurring",
				"bioFilter_Sensitivity", "bioFilter_UseRelativeScore", "bioFilter_ShowScore",
				"bioFilter_AutoSegment", "bioFilter_Parameter12", "bioFilter_Parameter13",
				"bioFilter_Parameter14", "bioFilter_Parameter15", "bioFilter_Parameter16",
				"bioFilter_Parameter17", "bioFilter_Parameter18", "bioFilter_Parameter19" };
			neuralFilterPrompt=new string[] {
				"[NeuralFilter]", "neuralFilter", "neuralFilter_Percent", "neuralFilter_Mode",
				"neuralFilter_Size", "neuralFilter_CutOff", "neuralFilter_OutputFileType",
				"neuralFilter_ShowFile", "neuralFilter_Blurring", "neuralFilter_Sensitivity",
				"neuralFilter_UseRelativeScore", "neuralFilter_ShowScore", "neuralFilter_AutoSegment",
				"neuralFilter_FilterParameter13", "neuralFilter_FilterParameter14",
				"neuralFilter_FilterParameter15", "neuralFilter_FilterParameter16",
				"neuralFilter_FilterParameter17", "neuralFilter_FilterParameter18",
				"neuralFilter_FilterParameter19" };
			// No override below touches this section, nor signaturePrompt or smallSegmentPrompt,
			// so each of their entries keeps the range 0 to valueLimit.
			neuralNetPrompt=new string[] {
				"[NeuralNet]", "neuralNetFilter", "neuralNetFilter_symmetry",
				"neuralNetFilter_rotationType", "neuralNetFilter_translationType",
				"neuralNetFilter_scalingType", "neuralNetFilter_sensitivity", "neuralNetFilter_blurring",
				"neuralNetFilter_internalWeightCut", "neuralNetFilter_externalWeightCut",
				"neuralNetFilter_segmentSize", "neuralNetFilter_imageType",
				"neuralNetFilter_fileDisplayType", "neuralNetFilter_autoSegment",
				"neuralNetFilter_neuralNetMode", "neuralNetFilter_doubleProcessing",
				"neuralNetFilter_blurringType", "neuralNetFilter_blurring2",
				"neuralNetFilter_blurring2Type", "neuralNetFilter_sensitivityType",
				"neuralNetFilter_sensitivity2", "neuralNetFilter_sensitivity2Type",
				"neuralNetFilter_SignatureFilter", "neuralNetFilter_SignatureFilter_P0",
				"neuralNetFilter_SignatureFilter_P1", "neuralNetFilter_SignatureFilter_P2",
				"neuralNetFilter_SignatureFilter_P3", "neuralNetFilter_SignatureFilter_P4",
				"neuralNetFilter_UnsupervisedFilter",
				"neuralNetFilter_UnsupervisedFilter_FaultToleranceScale",
				"neuralNetFilter_UnsupervisedFilter_BYPassMode",
				"neuralNetFilter_UnsupervisedFilter_Threshold",
				"neuralNetFilter_UnsupervisedFilter_OutputFileType",
				"neuralNetFilter_UnsupervisedFilter_ShowFile",
				"neuralNetFilter_UnsupervisedFilter_Blurring",
				"neuralNetFilter_UnsupervisedFilter_Sensitivity",
				"neuralNetFilter_UnsupervisedFilter_UseRelativeScore",
				"neuralNetFilter_UnsupervisedFilter_ShowScore",
				"neuralNetFilter_UnsupervisedFilter_AutoSegment", "neuralNetFilter_bioFilter",
				"neuralNetFilter_bioFilter_FaultToleranceScale", "neuralNetFilter_bioFilter_BYPassMode",
				"neuralNetFilter_bioFilter_Threshold", "neuralNetFilter_bioFilter_OutputType",
				"neuralNetFilter_bioFilter_ShowFile", "neuralNetFilter_bioFilter_Blurring",
				"neuralNetFilter_bioFilter_Sensitivity", "neuralNetFilter_bioFilter_UseRelativeScore",
				"neuralNetFilter_bioFilter_ShowScore", "neuralNetFilter_bioFilter_AutoSegment",
				"neuralNetFilter_neuralFilter", "neuralNetFilter_neuralFilter_FaultToleranceScale",
				"neuralNetFilter_neuralFilter_BYPassMode", "neuralNetFilter_neuralFilter_NeuralFilterSize",
				"neuralNetFilter_neuralFilter_Threshold", "neuralNetFilter_neuralFilter_OutputFileType",
				"neuralNetFilter_neuralFilter_ShowFile", "neuralNetFilter_neuralFilter_Blurring",
				"neuralNetFilter_neuralFilter_Sensitivity", "neuralNetFilter_neuralFilter_UseRelativeScore",
				"neuralNetFilter_neuralFilter_ShowScore", "neuralNetFilter_neuralFilter_AutoSegment",
				"neuralNetFilter_Parameter1", "neuralNetFilter_Parameter2", "neuralNetFilter_Parameter3",
				"neuralNetFilter_Parameter4", "neuralNetFilter_Parameter5", "neuralNetFilter_Parameter6",
				"neuralNetFilter_Parameter7", "neuralNetFilter_Parameter8", "neuralNetFilter_Parameter9",
				"neuralNetFilter_Parameter10" };
			smallSegmentPrompt=new string[] {
				"[SmallSegment]", "SmallSegment_Filter", "SmallSegment_OutputFileName", "SmallSegment_NX",
				"SmallSegment_NY", "SmallSegment_DeltaX", "SmallSegment_DeltaY",
				"SmallSegment_PreProcessing", "SmallSegment_Processing", "SmallSegment_CleanUp",
				"SmallSegment_KeyPreProcessing", "SmallSegment_KeyProcessing", "SmallSegment_KeyCleanUp",
				"SmallSegment_Parameter13", "SmallSegment_Parameter14", "SmallSegment_Parameter15",
				"SmallSegment_Parameter16", "SmallSegment_Parameter17", "SmallSegment_Parameter18",
				"SmallSegment_Parameter19" };
			// Unlike the other int sections, this one gets no Min/Max arrays.
			additionalIntPrompt=new string[] {
				"[AdditionalInt]", "Additional_IntParameter1", "Additional_IntParameter2",
				"Additional_IntParameter3", "Additional_IntParameter4", "Additional_IntParameter5",
				"Additional_IntParameter6", "Additional_IntParameter7", "Additional_IntParameter8",
				"Additional_IntParameter9", "Additional_IntParameter10", "Additional_IntParameter11",
				"Additional_IntParameter12", "Additional_IntParameter13", "Additional_IntParameter14",
				"Additional_IntParameter15", "Additional_IntParameter16", "Additional_IntParameter17",
				"Additional_IntParameter18", "Additional_IntParameter19" };
			additionalStringPrompt=new string[] {
				"[AdditionalString]", "Additional_StringParameter1", "Additional_StringParameter2",
				"Additional_StringParameter3", "Additional_StringParameter4", "Additional_StringParameter5",
				"Additional_StringParameter6", "Additional_StringParameter7", "Additional_StringParameter8",
				"Additional_StringParameter9", "Additional_StringParameter10",
				"Additional_StringParameter11", "Additional_StringParameter12",
				"Additional_StringParameter13", "Additional_StringParameter14",
				"Additional_StringParameter15", "Additional_StringParameter16",
				"Additional_StringParameter17", "Additional_StringParameter18",
				"Additional_StringParameter19" };

			// Each value array takes its length from its prompt array, so adding a name to a
			// prompt list is enough to give it a value slot; index 0 stays an unused slot for the
			// title.
			headerValue=new int[headerPrompt.Length];
			inputValue=new string[inputPrompt.Length];
			imagePreProcValue=new int[imagePreProcPrompt.Length];
			imageProcValue=new int[imageProcPrompt.Length];
			reductionValue=new int[reductionPrompt.Length];
			signatureValue=new int[signaturePrompt.Length];
			unsupervisedValue=new int[unsupervisedPrompt.Length];
			bioFilterValue=new int[bioFilterPrompt.Length];
			neuralFilterValue=new int[neuralFilterPrompt.Length];
			neuralNetValue=new int[neuralNetPrompt.Length];
			smallSegmentValue=new int[smallSegmentPrompt.Length];
			additionalIntValue=new int[additionalIntPrompt.Length];
			additionalStringValue=new string[additionalStringPrompt.Length];

			//	ranges: 0 up to valueLimit, unless the entry has a range of its own
			headerValueMin=new int[] {0, executionCodeValue.Min()};	//	executionCode: the listed codes
			// Index 0, the title slot, gets the range 0 to 0. Index 1 spans the smallest to the
			// largest listed code: with codes 10, 20 and 30 the range would be 10 to 30, and 25
			// would also lie inside it.
			headerValueMax=new int[] {0, executionCodeValue.Max()};
			// new int[] leaves every Min at 0, and createMax sets every Max to valueLimit, title
			// slot included, before the overrides below.
			imagePreProcValueMin=new int[imagePreProcPrompt.Length];	imagePreProcValueMax=createMax(imagePreProcPrompt.Length);
			imageProcValueMin=new int[imageProcPrompt.Length];	imageProcValueMax=createMax(imageProcPrompt.Length);
			reductionValueMin=new int[reductionPrompt.Length];	reductionValueMax=createMax(reductionPrompt.Length);
			signatureValueMin=new int[signaturePrompt.Length];	signatureValueMax=createMax(signaturePrompt.Length);
			unsupervisedValueMin=new int[unsupervisedPrompt.Length];	unsupervisedValueMax=createMax(unsupervisedPrompt.Length);
			bioFilterValueMin=new int[bioFilterPrompt.Length];	bioFilterValueMax=createMax(bioFilterPrompt.Length);
			neuralFilterValueMin=new int[neuralFilterPrompt.Length];	neuralFilterValueMax=createMax(neuralFilterPrompt.Length);
			neuralNetValueMin=new int[neuralNetPrompt.Length];	neuralNetValueMax=createMax(neuralNetPrompt.Length);
			smallSegmentValueMin=new int[smallSegmentPrompt.Length];	smallSegmentValueMax=createMax(smallSegmentPrompt.Length);

			// Hard-coded position: index 9 of imagePreProcPrompt is the skip percentage, so its
			// allowed values become 0 to 100.
			imagePreProcValueMax[9]=100;		//	imagePreProcessing_SkipPercent
			// Worked values: i=5 and 6 give (i-5)%3 of 0 and 1 and a bound of 255, while i=7 gives
			// 2 and a bound of 2; the pattern repeats at 8 to 10 and 11 to 13, so R3, G3 and B3
			// are limited to 0..2 and the other six to 0..255.
			for (int i=5;i<=13;i++)			//	imageProcessing_R1 .. imageProcessing_B3
				imageProcValueMax[i]=((i-5)%3==2) ? 2 : 255;	//	colour bound, or its mode
			// Positions 5 to 8 are the LookAt entries, each limited to 0..100.
			for (int i=5;i<=8;i++)			//	reduction_LookAtX .. reduction_LookAtYLength
				reductionValueMax[i]=100;
			// Position 2 in each of these three sections is its Percent entry; each becomes
			// 0..100.
			unsupervisedValueMax[2]=100;		//	UnsupervisedFilter_Percent
			bioFilterValueMax[2]=100;			//	bioFilter_Percent
			neuralFilterValueMax[2]=100;		//	neuralFilter_Percent
		}

		/// <summary>
		/// Returns a new array of n entries, all equal to valueLimit; an n of 0 gives an empty
		/// array. Each section gets its own array, so one section's overrides leave the others
		/// untouched.
		/// </summary>
		private int[] createMax(int n)
		{
			int[] x=new int[n];
			for (int i=0;i<n;i++) x[i]=valueLimit;
			return x;
		}

		//
		//	getData: copy the parameters into the values, by the names of the prompts
		//
		// --------------------------------------------------------------
		private void getData(string[] prompt, Array value)
		{
			// Starts at 1 so the title is skipped. GetField finds only a public field with exactly
			// this name; for any other name it returns null and the chained GetValue throws
			// NullReferenceException. SetValue unboxes into int[] or stores into string[], and
			// throws InvalidCastException if the field's type does not fit the array. Each call
			// reads the current field values, so calling it again after the parameters change
			// refreshes the table.
			for (int i=1;i<prompt.Length;i++)
				value.SetValue(typeof(TransAppletParametersData).GetField(prompt[i]).GetValue(abmb.tranAppletPara), i);
		}
		/// <summary>
		/// Each wrapper pairs one section's prompts with its values; createArrays must have run
		/// first, or getData throws NullReferenceException on the null prompt array.
		/// </summary>
		internal void getDataHeader() { getData(headerPrompt, headerValue); }
		internal void getDataInput() { getData(inputPrompt, inputValue); }
		internal void getDataImagePreProcessing() { getData(imagePreProcPrompt, imagePreProcValue); }
		internal void getDataImageProcessing() { getData(imageProcPrompt, imageProcValue); }
		internal void getDataReduction() { getData(reductionPrompt, reductionValue); }
		internal void getDataSignature() { getData(signaturePrompt, signatureValue); }
		internal void getDataUnsupervised() { getData(unsupervisedPrompt, unsupervisedValue); }
		internal void getDataBioFilter() { getData(bioFilterPrompt, bioFilterValue); }
		internal void getDataNeuralFilter() { getData(neuralFilterPrompt, neuralFilterValue); }
		internal void getDataNeuralNet() { getData(neuralNetPrompt, neuralNetValue); }
		internal void getDataSmallsegment() { getData(smallSegmentPrompt, smallSegmentValue); }
		internal void getDataadditionalInt() { getData(additionalIntPrompt, additionalIntValue); }
		internal void getDataadditionalString() { getData(additionalStringPrompt, additionalStringValue); }

		//
		//	PrintData: the title of the section, then prompt=value a line
		//
		// --------------------------------------------------------------
		private void PrintData(StringBuilder sBuffer, string[] prompt, Array value)
		{
			// Lines end in a bare \n. A null string value, such as an entry not yet filled by
			// getData, prints as empty text after '=', and ints print in decimal, giving lines
			// such as reduction_Filter=0.
			sBuffer.Append(prompt[0]+"\n");
			for (int i=1;i<prompt.Length;i++)
				sBuffer.Append(prompt[i]+"="+value.GetValue(i)+"\n");
		}
		internal void PrintDataHeader(StringBuilder sBuffer) { PrintData(sBuffer, headerPrompt, headerValue); }
		internal void PrintDataInput(StringBuilder sBuffer) { PrintData(sBuffer, inputPrompt, inputValue); }
		internal void PrintDataImagePreProcessing(StringBuilder sBuffer) { PrintData(sBuffer, imagePreProcPrompt, imagePreProcValue); }
		/// <summary>
		/// Writes the [ImageProcessing] section from imageProcPrompt and imageProcValue.
		/// </summary>
		internal void PrintDataImage(StringBuilder sBuffer) { PrintData(sBuffer, imageProcPrompt, imageProcValue); }
		internal void PrintDataReduction(StringBuilder sBuffer) { PrintData(sBuffer, reductionPrompt, reductionValue); }
		internal void PrintDataSignature(StringBuilder sBuffer) { PrintData(sBuffer, signaturePrompt, signatureValue); }
		internal void PrintDataUnsupervised(StringBuilder sBuffer) { PrintData(sBuffer, unsupervisedPrompt, unsupervisedValue); }
		internal void PrintDataBioFilter(StringBuilder sBuffer) { PrintData(sBuffer, bioFilterPrompt, bioFilterValue); }
		internal void PrintDataNeuralFilter(StringBuilder sBuffer) { PrintData(sBuffer, neuralFilterPrompt, neuralFilterValue); }
		internal void PrintDataNeuralNet(StringBuilder sBuffer) { PrintData(sBuffer, neuralNetPrompt, neuralNetValue); }
		internal void PrintDataSmallSegment(StringBuilder sBuffer) { PrintData(sBuffer, smallSegmentPrompt, smallSegmentValue); }
		internal void PrintDataadditionalInt(StringBuilder sBuffer) { PrintData(sBuffer, additionalIntPrompt, additionalIntValue); }
		internal void PrintDataadditionalString(StringBuilder sBuffer) { PrintData(sBuffer, additionalStringPrompt, additionalStringValue); }

		/// <summary>
		/// Passes the text unchanged to the owning BatchLayer; appendText below does the same for
		/// appended text.
		/// </summary>
		internal void setText(string s)
		{
			abmb.setText(s);
		}
		internal void appendText(string s)
		{
			abmb.appendText(s);
		}
	}
}
