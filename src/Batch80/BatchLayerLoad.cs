/*
 * Copies batch settings from the numbered value arrays on abmb.abmta into the matching fields of
 * abmb.tranAppletPara, one section at a time. It also parses tab- and newline-delimited text
 * blocks into integer arrays for the sliding-window filters reached through abmb.a. setBatchData
 * drives the section copy in a fixed sequence. Each section reads its array from slot 1 upward and
 * never reads slot 0, so every source array must be at least one longer than its highest slot
 * used. The text parsers check the leading flag line first and then locate each later line by
 * searching for the next '\n' after the previous one. They report progress and errors through
 * abmb.appendText rather than by throwing, except where parsing happens outside their try blocks.
 */
using System;
using System.Text;
using Peldador.TransApplet80.ImagePreProcessing80;
using Peldador.TransApplet80.ReductionFilter80;
using Peldador.TransApplet80.ImageProcessing80;
using Peldador.TransApplet80.ImageSignature80;
using Peldador.TransApplet80.UnsupervisedFilter80;
using Peldador.TransApplet80.BioFilter80;
using Peldador.TransApplet80.NeuralFilter80;
using Peldador.TransApplet80.NeuralNet80;
using Peldador.TransApplet80.NeuralFilterSorted80;
using Peldador.TransApplet80.TransAppletParameters;

/// <summary>
/// This class is used to handle the reading for the TransApplet Exe. The main
///		reason to do this is to separate duties. Since load function can collide 
///		with store, this should keep all the load functions. storeManager should
///		keep all the save functions.
///	</summary>
namespace Peldador.TransApplet80.Batch80 {
	/// <summary>
	/// Works entirely through the BatchLayer it is given: that object supplies the source arrays,
	/// the parameter object being filled, the text output, and the filter objects that receive
	/// parsed data.
	/// </summary>
	internal class BatchLayerLoad {
		/// <summary>
		/// Shared batch layer: abmta is read, tranAppletPara is written, appendText receives
		/// messages, and a.bf70, a.nf70 and a.nfsorted80 receive parsed filter data.
		/// </summary>
		private BatchLayer abmb;
		/// <summary>
		/// When true, each raw line the parsers read is echoed through appendText. It starts false,
		/// so by default only status and error messages are written.
		/// </summary>
		private bool canPrint=false;
		public BatchLayerLoad(BatchLayer abmb1) {
			abmb=abmb1;
		}
		/// <summary>
		/// Runs every section copier in turn. Each copier reads from its own array, so the values
		/// written do not depend on the sequence. If any array is too short, the index throws an
		/// IndexOutOfRangeException that propagates out, and the sections after it are not copied.
		/// There is no false path: the method returns true whenever it returns at all.
		/// </summary>
		internal bool setBatchData() {
			setDataHeader();
			setDataInput();
			setDataImagePreProcessing();
			setDataImageProcessing();
			setDataReduction();
			setDataSignature();
			setDataUnsupervisedFilter();
			setDataBioFilter();
			setDataNeuralFilter();
			setDataNeuralNet();
			setDataSmallSegment();
			setDataAdditionalInt();
			setDataAdditionalString();
			return true;
		}
		/// <summary>
		/// Only slot 1 of headerValue is used, so the execution code comes from the second element.
		/// </summary>
		private void setDataHeader() {
			abmb.tranAppletPara.executionCode=abmb.abmta.headerValue[1];
		}
		/// <summary>
		/// Reads slots 1 to 8 of inputValue, so that array needs at least 9 elements. Segment
		/// origin and lengths come before the search-source settings.
		/// </summary>
		private void setDataInput() {
			abmb.tranAppletPara.keyImage_absolutePath=abmb.abmta.inputValue[1];
			abmb.tranAppletPara.keyImage_segmentX=abmb.abmta.inputValue[2];
			abmb.tranAppletPara.keyImage_segmentY=abmb.abmta.inputValue[3];
			abmb.tranAppletPara.keyImage_segmentXlength=abmb.abmta.inputValue[4];
			abmb.tranAppletPara.keyImage_segmentYLength=abmb.abmta.inputValue[5];
			abmb.tranAppletPara.searchSource_Name=abmb.abmta.inputValue[6];
			abmb.tranAppletPara.searchSource_Type=abmb.abmta.inputValue[7];
			abmb.tranAppletPara.searchSource_sqlStatement=abmb.abmta.inputValue[8];
		}
		/// <summary>
		/// Reads slots 1 to 15 of imagePreProcValue, so that array needs at least 16 elements. The
		/// mask rectangle occupies slots 2 to 5 in X, Y, W, H order.
		/// </summary>
		private void setDataImagePreProcessing() {
			abmb.tranAppletPara.imagePreProcessing_BorderCut=abmb.abmta.imagePreProcValue[1];
			abmb.tranAppletPara.imagePreProcessing_MaskX=abmb.abmta.imagePreProcValue[2];
			abmb.tranAppletPara.imagePreProcessing_MaskY=abmb.abmta.imagePreProcValue[3];
			abmb.tranAppletPara.imagePreProcessing_MaskW=abmb.abmta.imagePreProcValue[4];
			abmb.tranAppletPara.imagePreProcessing_MaskH=abmb.abmta.imagePreProcValue[5];
			abmb.tranAppletPara.imagePreProcessing_MaskType=abmb.abmta.imagePreProcValue[6];
			abmb.tranAppletPara.imagePreProcessing_StickShift=abmb.abmta.imagePreProcValue[7];
			abmb.tranAppletPara.imagePreProcessing_SkipEmptyBorderType=abmb.abmta.imagePreProcValue[8];
			abmb.tranAppletPara.imagePreProcessing_SkipPercent=abmb.abmta.imagePreProcValue[9];
			abmb.tranAppletPara.imagePreProcessing_SkipEdgeFilter=abmb.abmta.imagePreProcValue[10];
			abmb.tranAppletPara.imagePreProcessing_SkipThresholdFilter=abmb.abmta.imagePreProcValue[11];
			abmb.tranAppletPara.imagePreProcessing_FixedPixelSizeW=abmb.abmta.imagePreProcValue[12];
			abmb.tranAppletPara.imagePreProcessing_FixedPixelSizeH=abmb.abmta.imagePreProcValue[13];
			abmb.tranAppletPara.imagePreProcessing_parameter14=abmb.abmta.imagePreProcValue[14];
			abmb.tranAppletPara.imagePreProcessing_parameter15=abmb.abmta.imagePreProcValue[15];
		}
		/// <summary>
		/// Reads slots 1 to 19 of imageProcValue, so that array needs at least 20 elements. The
		/// three R, then three G, then three B values sit in slots 5 to 13.
		/// </summary>
		private void setDataImageProcessing() {
			abmb.tranAppletPara.imageProcessing_edgeFilter=abmb.abmta.imageProcValue[1];
			abmb.tranAppletPara.imageProcessing_thresholdFilter=abmb.abmta.imageProcValue[2];
			abmb.tranAppletPara.imageProcessing_cleanUpFilter=abmb.abmta.imageProcValue[3];
			abmb.tranAppletPara.imageProcessing_doubleProcessing=abmb.abmta.imageProcValue[4];
			abmb.tranAppletPara.imageProcessing_R1=abmb.abmta.imageProcValue[5];
			abmb.tranAppletPara.imageProcessing_R2=abmb.abmta.imageProcValue[6];
			abmb.tranAppletPara.imageProcessing_R3=abmb.abmta.imageProcValue[7];
			abmb.tranAppletPara.imageProcessing_G1=abmb.abmta.imageProcValue[8];
			abmb.tranAppletPara.imageProcessing_G2=abmb.abmta.imageProcValue[9];
			abmb.tranAppletPara.imageProcessing_G3=abmb.abmta.imageProcValue[10];
			abmb.tranAppletPara.imageProcessing_B1=abmb.abmta.imageProcValue[11];
			abmb.tranAppletPara.imageProcessing_B2=abmb.abmta.imageProcValue[12];
			abmb.tranAppletPara.imageProcessing_B3=abmb.abmta.imageProcValue[13];
			abmb.tranAppletPara.imageProcessing_parameter14=abmb.abmta.imageProcValue[14];
			abmb.tranAppletPara.imageProcessing_parameter15=abmb.abmta.imageProcValue[15];
			abmb.tranAppletPara.imageProcessing_parameter16=abmb.abmta.imageProcValue[16];
			abmb.tranAppletPara.imageProcessing_parameter17=abmb.abmta.imageProcValue[17];
			abmb.tranAppletPara.imageProcessing_parameter18=abmb.abmta.imageProcValue[18];
			abmb.tranAppletPara.imageProcessing_parameter19=abmb.abmta.imageProcValue[19];
		}
		/// <summary>
		/// Reads slots 1 to 8 of reductionValue, so that array needs at least 9 elements. The
		/// look-at window occupies slots 5 to 8 as X, Y, X length, Y length.
		/// </summary>
		private void setDataReduction() {
			abmb.tranAppletPara.reduction_Filter=abmb.abmta.reductionValue[1];
			abmb.tranAppletPara.reduction_SegmentCut=abmb.abmta.reductionValue[2];
			abmb.tranAppletPara.reduction_SizeCut=abmb.abmta.reductionValue[3];
			abmb.tranAppletPara.reduction_BorderCut=abmb.abmta.reductionValue[4];
			abmb.tranAppletPara.reduction_LookAtX=abmb.abmta.reductionValue[5];
			abmb.tranAppletPara.reduction_LookAtY=abmb.abmta.reductionValue[6];
			abmb.tranAppletPara.reduction_LookAtXLength=abmb.abmta.reductionValue[7];
			abmb.tranAppletPara.reduction_LookAtYLength=abmb.abmta.reductionValue[8];
		}
		/// <summary>
		/// Declared internal rather than private, so other code in the assembly can refresh just
		/// the signature settings without the full setBatchData pass. It reads slots 1 to 39, so
		/// signatureValue needs at least 40 elements. From slot 4 on, each transform takes four
		/// slots in the order library type, library mode, key type, key mode. For example, rotation
		/// uses slots 8 to 11.
		/// </summary>
		internal void setDataSignature() {
			abmb.tranAppletPara.signatureFilter=abmb.abmta.signatureValue[1];
			abmb.tranAppletPara.signatureFilter_LibrarySymmetry=abmb.abmta.signatureValue[2];
			abmb.tranAppletPara.signatureFilter_KeySymmetry=abmb.abmta.signatureValue[3];
			abmb.tranAppletPara.signatureFilter_LibraryTranslationType=abmb.abmta.signatureValue[4];
			abmb.tranAppletPara.signatureFilter_LibraryTranslationpMode=abmb.abmta.signatureValue[5];
			abmb.tranAppletPara.signatureFilter_KeyTranslationType=abmb.abmta.signatureValue[6];
			abmb.tranAppletPara.signatureFilter_KeyTranslationpMode=abmb.abmta.signatureValue[7];
			abmb.tranAppletPara.signatureFilter_LibraryRotationType=abmb.abmta.signatureValue[8];
			abmb.tranAppletPara.signatureFilter_LibraryRotationMode=abmb.abmta.signatureValue[9];
			abmb.tranAppletPara.signatureFilter_KeyRotationType=abmb.abmta.signatureValue[10];
			abmb.tranAppletPara.signatureFilter_KeyRotationMode=abmb.abmta.signatureValue[11];
			abmb.tranAppletPara.signatureFilter_LibraryScaleType=abmb.abmta.signatureValue[12];
			abmb.tranAppletPara.signatureFilter_LibraryScaleMode=abmb.abmta.signatureValue[13];
			abmb.tranAppletPara.signatureFilter_KeyScaleType=abmb.abmta.signatureValue[14];
			abmb.tranAppletPara.signatureFilter_KeyScaleMode=abmb.abmta.signatureValue[15];
			abmb.tranAppletPara.signatureFilter_LibraryFlipType=abmb.abmta.signatureValue[16];
			abmb.tranAppletPara.signatureFilter_LibraryFlipMode=abmb.abmta.signatureValue[17];
			abmb.tranAppletPara.signatureFilter_KeyFlipType=abmb.abmta.signatureValue[18];
			abmb.tranAppletPara.signatureFilter_KeyFlipMode=abmb.abmta.signatureValue[19];
			abmb.tranAppletPara.signatureFilter_LibraryStretchType=abmb.abmta.signatureValue[20];
			abmb.tranAppletPara.signatureFilter_LibraryStretchMode=abmb.abmta.signatureValue[21];
			abmb.tranAppletPara.signatureFilter_KeyStretchType=abmb.abmta.signatureValue[22];
			abmb.tranAppletPara.signatureFilter_KeyStretchMode=abmb.abmta.signatureValue[23];
			abmb.tranAppletPara.signatureFilter_LibrarySkewType=abmb.abmta.signatureValue[24];
			abmb.tranAppletPara.signatureFilter_LibrarySkewMode=abmb.abmta.signatureValue[25];
			abmb.tranAppletPara.signatureFilter_KeySkewType=abmb.abmta.signatureValue[26];
			abmb.tranAppletPara.signatureFilter_KeySkewMode=abmb.abmta.signatureValue[27];
			abmb.tranAppletPara.signatureFilter_LibraryResizeType=abmb.abmta.signatureValue[28];
			abmb.tranAppletPara.signatureFilter_LibraryResizeMode=abmb.abmta.signatureValue[29];
			abmb.tranAppletPara.signatureFilter_KeyResizeType=abmb.abmta.signatureValue[30];
			abmb.tranAppletPara.signatureFilter_KeyResizeMode=abmb.abmta.signatureValue[31];
			abmb.tranAppletPara.signatureFilter_LibraryInvertColorType=abmb.abmta.signatureValue[32];
			abmb.tranAppletPara.signatureFilter_LibraryInvertColorMode=abmb.abmta.signatureValue[33];
			abmb.tranAppletPara.signatureFilter_KeyInvertColorType=abmb.abmta.signatureValue[34];
			abmb.tranAppletPara.signatureFilter_KeyInvertColorMode=abmb.abmta.signatureValue[35];
			abmb.tranAppletPara.signatureFilter_Parameter36=abmb.abmta.signatureValue[36];
			abmb.tranAppletPara.signatureFilter_Parameter37=abmb.abmta.signatureValue[37];
			abmb.tranAppletPara.signatureFilter_Parameter38=abmb.abmta.signatureValue[38];
			abmb.tranAppletPara.signatureFilter_Parameter39=abmb.abmta.signatureValue[39];
		}
		/// <summary>
		/// Maps an integer to a flag: zero or any negative value gives false, and any positive
		/// value gives true. For example, -1 and 0 give false, while 1 and 7 give true.
		/// </summary>
		private bool getBool(int i) {
			if(i<=0) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// Reads slots 1 to 19 of unsupervisedValue, so that array needs at least 20 elements. The
		/// slot order from Percent to AutoSegment matches the bio filter section slot for slot.
		/// </summary>
		private void setDataUnsupervisedFilter() {
			abmb.tranAppletPara.UnsupervisedFilterFilter=abmb.abmta.unsupervisedValue[1];
			abmb.tranAppletPara.UnsupervisedFilter_Percent=abmb.abmta.unsupervisedValue[2];
			abmb.tranAppletPara.UnsupervisedFilter_Mode=abmb.abmta.unsupervisedValue[3];
			abmb.tranAppletPara.UnsupervisedFilter_CutOff=abmb.abmta.unsupervisedValue[4];
			abmb.tranAppletPara.UnsupervisedFilter_OutputFileType=abmb.abmta.unsupervisedValue[5];
			abmb.tranAppletPara.UnsupervisedFilter_ShowFile=abmb.abmta.unsupervisedValue[6];
			abmb.tranAppletPara.UnsupervisedFilter_Blurring=abmb.abmta.unsupervisedValue[7];
			abmb.tranAppletPara.UnsupervisedFilter_Sensitivity=abmb.abmta.unsupervisedValue[8];
			abmb.tranAppletPara.UnsupervisedFilter_UseRelativeScore=abmb.abmta.unsupervisedValue[9];
			abmb.tranAppletPara.UnsupervisedFilter_ShowScore=abmb.abmta.unsupervisedValue[10];
			abmb.tranAppletPara.UnsupervisedFilter_AutoSegment=abmb.abmta.unsupervisedValue[11];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter12=abmb.abmta.unsupervisedValue[12];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter13=abmb.abmta.unsupervisedValue[13];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter14=abmb.abmta.unsupervisedValue[14];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter15=abmb.abmta.unsupervisedValue[15];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter16=abmb.abmta.unsupervisedValue[16];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter17=abmb.abmta.unsupervisedValue[17];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter18=abmb.abmta.unsupervisedValue[18];
			abmb.tranAppletPara.UnsupervisedFilter_Parameter19=abmb.abmta.unsupervisedValue[19];
		}
		/// <summary>
		/// Uses the same slot layout as the unsupervised section, for example CutOff at slot 4 and
		/// ShowFile at slot 6. This means the two arrays can be filled by the same scheme. It needs
		/// at least 20 elements.
		/// </summary>
		private void setDataBioFilter() {
			abmb.tranAppletPara.bioFilter=abmb.abmta.bioFilterValue[1];
			abmb.tranAppletPara.bioFilter_Percent=abmb.abmta.bioFilterValue[2];
			abmb.tranAppletPara.bioFilter_Mode=abmb.abmta.bioFilterValue[3];
			abmb.tranAppletPara.bioFilter_CutOff=abmb.abmta.bioFilterValue[4];
			abmb.tranAppletPara.bioFilter_OutputFileType=abmb.abmta.bioFilterValue[5];
			abmb.tranAppletPara.bioFilter_ShowFile=abmb.abmta.bioFilterValue[6];
			abmb.tranAppletPara.bioFilter_Blurring=abmb.abmta.bioFilterValue[7];
			abmb.tranAppletPara.bioFilter_Sensitivity=abmb.abmta.bioFilterValue[8];
			abmb.tranAppletPara.bioFilter_UseRelativeScore=abmb.abmta.bioFilterValue[9];
			abmb.tranAppletPara.bioFilter_ShowScore=abmb.abmta.bioFilterValue[10];
			abmb.tranAppletPara.bioFilter_AutoSegment=abmb.abmta.bioFilterValue[11];
			abmb.tranAppletPara.bioFilter_Parameter12=abmb.abmta.bioFilterValue[12];
			abmb.tranAppletPara.bioFilter_Parameter13=abmb.abmta.bioFilterValue[13];
			abmb.tranAppletPara.bioFilter_Parameter14=abmb.abmta.bioFilterValue[14];
			abmb.tranAppletPara.bioFilter_Parameter15=abmb.abmta.bioFilterValue[15];
			abmb.tranAppletPara.bioFilter_Parameter16=abmb.abmta.bioFilterValue[16];
			abmb.tranAppletPara.bioFilter_Parameter17=abmb.abmta.bioFilterValue[17];
			abmb.tranAppletPara.bioFilter_Parameter18=abmb.abmta.bioFilterValue[18];
			abmb.tranAppletPara.bioFilter_Parameter19=abmb.abmta.bioFilterValue[19];
		}
		/// <summary>
		/// Differs from the bio filter layout by inserting Size at slot 4, which shifts each later
		/// setting up by one. For example, CutOff is slot 5 here but slot 4 in bioFilterValue.
		/// FilterParameter13, read from slot 13, is later checked by setAdvSliddingWindow to decide
		/// whether the sorted neural filter also gets data. This copier must therefore run before
		/// that parser.
		/// </summary>
		private void setDataNeuralFilter() {
			abmb.tranAppletPara.neuralFilter=abmb.abmta.neuralFilterValue[1];
			abmb.tranAppletPara.neuralFilter_Percent=abmb.abmta.neuralFilterValue[2];
			abmb.tranAppletPara.neuralFilter_Mode=abmb.abmta.neuralFilterValue[3];
			abmb.tranAppletPara.neuralFilter_Size=abmb.abmta.neuralFilterValue[4];
			abmb.tranAppletPara.neuralFilter_CutOff=abmb.abmta.neuralFilterValue[5];
			abmb.tranAppletPara.neuralFilter_OutputFileType=abmb.abmta.neuralFilterValue[6];
			abmb.tranAppletPara.neuralFilter_ShowFile=abmb.abmta.neuralFilterValue[7];
			abmb.tranAppletPara.neuralFilter_Blurring=abmb.abmta.neuralFilterValue[8];
			abmb.tranAppletPara.neuralFilter_Sensitivity=abmb.abmta.neuralFilterValue[9];
			abmb.tranAppletPara.neuralFilter_UseRelativeScore=abmb.abmta.neuralFilterValue[10];
			abmb.tranAppletPara.neuralFilter_ShowScore=abmb.abmta.neuralFilterValue[11];
			abmb.tranAppletPara.neuralFilter_AutoSegment=abmb.abmta.neuralFilterValue[12];
			abmb.tranAppletPara.neuralFilter_FilterParameter13=abmb.abmta.neuralFilterValue[13];
			abmb.tranAppletPara.neuralFilter_FilterParameter14=abmb.abmta.neuralFilterValue[14];
			abmb.tranAppletPara.neuralFilter_FilterParameter15=abmb.abmta.neuralFilterValue[15];
			abmb.tranAppletPara.neuralFilter_FilterParameter16=abmb.abmta.neuralFilterValue[16];
			abmb.tranAppletPara.neuralFilter_FilterParameter17=abmb.abmta.neuralFilterValue[17];
			abmb.tranAppletPara.neuralFilter_FilterParameter18=abmb.abmta.neuralFilterValue[18];
			abmb.tranAppletPara.neuralFilter_FilterParameter19=abmb.abmta.neuralFilterValue[19];
		}
		/// <summary>
		/// Reads slots 1 to 71, so neuralNetValue needs at least 72 elements. After the 21 core
		/// settings, the slots form sub-blocks: 22 to 27 for signature, 28 to 38 for unsupervised,
		/// 39 to 49 for bio filter, 50 to 61 for neural filter, and 62 to 71 for generic
		/// parameters.
		/// </summary>
		private void setDataNeuralNet() {
			abmb.tranAppletPara.neuralNetFilter=abmb.abmta.neuralNetValue[1];
			abmb.tranAppletPara.neuralNetFilter_symmetry=abmb.abmta.neuralNetValue[2];
			abmb.tranAppletPara.neuralNetFilter_rotationType=abmb.abmta.neuralNetValue[3];
			abmb.tranAppletPara.neuralNetFilter_translationType=abmb.abmta.neuralNetValue[4];
			abmb.tranAppletPara.neuralNetFilter_scalingType=abmb.abmta.neuralNetValue[5];
			abmb.tranAppletPara.neuralNetFilter_sensitivity=abmb.abmta.neuralNetValue[6];
			abmb.tranAppletPara.neuralNetFilter_blurring=abmb.abmta.neuralNetValue[7];
			abmb.tranAppletPara.neuralNetFilter_internalWeightCut=abmb.abmta.neuralNetValue[8];
			abmb.tranAppletPara.neuralNetFilter_externalWeightCut=abmb.abmta.neuralNetValue[9];
			abmb.tranAppletPara.neuralNetFilter_segmentSize=abmb.abmta.neuralNetValue[10];
			abmb.tranAppletPara.neuralNetFilter_imageType=abmb.abmta.neuralNetValue[11];
			abmb.tranAppletPara.neuralNetFilter_fileDisplayType=abmb.abmta.neuralNetValue[12];
			abmb.tranAppletPara.neuralNetFilter_autoSegment=abmb.abmta.neuralNetValue[13];
			abmb.tranAppletPara.neuralNetFilter_neuralNetMode=abmb.abmta.neuralNetValue[14];
			abmb.tranAppletPara.neuralNetFilter_doubleProcessing=abmb.abmta.neuralNetValue[15];
			abmb.tranAppletPara.neuralNetFilter_blurringType=abmb.abmta.neuralNetValue[16];
			abmb.tranAppletPara.neuralNetFilter_blurring2=abmb.abmta.neuralNetValue[17];
			abmb.tranAppletPara.neuralNetFilter_blurring2Type=abmb.abmta.neuralNetValue[18];
			abmb.tranAppletPara.neuralNetFilter_sensitivityType=abmb.abmta.neuralNetValue[19];
			abmb.tranAppletPara.neuralNetFilter_sensitivity2=abmb.abmta.neuralNetValue[20];
			abmb.tranAppletPara.neuralNetFilter_sensitivity2Type=abmb.abmta.neuralNetValue[21];
			abmb.tranAppletPara.neuralNetFilter_SignatureFilter=abmb.abmta.neuralNetValue[22];
			abmb.tranAppletPara.neuralNetFilter_SignatureFilter_P0=abmb.abmta.neuralNetValue[23];
			abmb.tranAppletPara.neuralNetFilter_SignatureFilter_P1=abmb.abmta.neuralNetValue[24];
			abmb.tranAppletPara.neuralNetFilter_SignatureFilter_P2=abmb.abmta.neuralNetValue[25];
			abmb.tranAppletPara.neuralNetFilter_SignatureFilter_P3=abmb.abmta.neuralNetValue[26];
			abmb.tranAppletPara.neuralNetFilter_SignatureFilter_P4=abmb.abmta.neuralNetValue[27];
			// The unsupervised sub-block mirrors the stand-alone unsupervised fields, except it
			// uses FaultToleranceScale, BYPassMode and Threshold in place of Percent, Mode and
			// CutOff.
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter=abmb.abmta.neuralNetValue[28];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_FaultToleranceScale=abmb.abmta.neuralNetValue[29];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_BYPassMode=abmb.abmta.neuralNetValue[30];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_Threshold=abmb.abmta.neuralNetValue[31];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_OutputFileType=abmb.abmta.neuralNetValue[32];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_ShowFile=abmb.abmta.neuralNetValue[33];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_Blurring=abmb.abmta.neuralNetValue[34];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_Sensitivity=abmb.abmta.neuralNetValue[35];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_UseRelativeScore=abmb.abmta.neuralNetValue[36];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_ShowScore=abmb.abmta.neuralNetValue[37];
			abmb.tranAppletPara.neuralNetFilter_UnsupervisedFilter_AutoSegment=abmb.abmta.neuralNetValue[38];
			// The bio sub-block has the same eleven-slot shape as the unsupervised one just above,
			// so bio slot k corresponds to unsupervised slot k-11. For example, Threshold is at 42
			// and at 31.
			abmb.tranAppletPara.neuralNetFilter_bioFilter=abmb.abmta.neuralNetValue[39];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_FaultToleranceScale=abmb.abmta.neuralNetValue[40];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_BYPassMode=abmb.abmta.neuralNetValue[41];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_Threshold=abmb.abmta.neuralNetValue[42];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_OutputType=abmb.abmta.neuralNetValue[43];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_ShowFile=abmb.abmta.neuralNetValue[44];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_Blurring=abmb.abmta.neuralNetValue[45];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_Sensitivity=abmb.abmta.neuralNetValue[46];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_UseRelativeScore=abmb.abmta.neuralNetValue[47];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_ShowScore=abmb.abmta.neuralNetValue[48];
			abmb.tranAppletPara.neuralNetFilter_bioFilter_AutoSegment=abmb.abmta.neuralNetValue[49];
			// The neural sub-block is twelve slots long because NeuralFilterSize is inserted at
			// 53. This pushes Threshold to 54 instead of following BYPassMode directly.
			abmb.tranAppletPara.neuralNetFilter_neuralFilter=abmb.abmta.neuralNetValue[50];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_FaultToleranceScale=abmb.abmta.neuralNetValue[51];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_BYPassMode=abmb.abmta.neuralNetValue[52];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_NeuralFilterSize=abmb.abmta.neuralNetValue[53];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_Threshold=abmb.abmta.neuralNetValue[54];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_OutputFileType=abmb.abmta.neuralNetValue[55];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_ShowFile=abmb.abmta.neuralNetValue[56];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_Blurring=abmb.abmta.neuralNetValue[57];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_Sensitivity=abmb.abmta.neuralNetValue[58];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_UseRelativeScore=abmb.abmta.neuralNetValue[59];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_ShowScore=abmb.abmta.neuralNetValue[60];
			abmb.tranAppletPara.neuralNetFilter_neuralFilter_AutoSegment=abmb.abmta.neuralNetValue[61];
			abmb.tranAppletPara.neuralNetFilter_Parameter1=abmb.abmta.neuralNetValue[62];
			abmb.tranAppletPara.neuralNetFilter_Parameter2=abmb.abmta.neuralNetValue[63];
			abmb.tranAppletPara.neuralNetFilter_Parameter3=abmb.abmta.neuralNetValue[64];
			abmb.tranAppletPara.neuralNetFilter_Parameter4=abmb.abmta.neuralNetValue[65];
			abmb.tranAppletPara.neuralNetFilter_Parameter5=abmb.abmta.neuralNetValue[66];
			abmb.tranAppletPara.neuralNetFilter_Parameter6=abmb.abmta.neuralNetValue[67];
			abmb.tranAppletPara.neuralNetFilter_Parameter7=abmb.abmta.neuralNetValue[68];
			abmb.tranAppletPara.neuralNetFilter_Parameter8=abmb.abmta.neuralNetValue[69];
			abmb.tranAppletPara.neuralNetFilter_Parameter9=abmb.abmta.neuralNetValue[70];
			abmb.tranAppletPara.neuralNetFilter_Parameter10=abmb.abmta.neuralNetValue[71];
		}
		private void setDataBio2() {
		}
		private void setDataNeuralNet2() {
		}
		/// <summary>
		/// Reads slots 1 to 19 of smallSegmentValue, so that array needs at least 20 elements. It
		/// gives the grid counts (NX, NY) and steps (DeltaX, DeltaY) before the processing flags
		/// for the library and key sides.
		/// </summary>
		private void setDataSmallSegment() {
			abmb.tranAppletPara.SmallSegment_Filter=abmb.abmta.smallSegmentValue[1];
			abmb.tranAppletPara.SmallSegment_OutputFileName=abmb.abmta.smallSegmentValue[2];
			abmb.tranAppletPara.SmallSegment_NX=abmb.abmta.smallSegmentValue[3];
			abmb.tranAppletPara.SmallSegment_NY=abmb.abmta.smallSegmentValue[4];
			abmb.tranAppletPara.SmallSegment_DeltaX=abmb.abmta.smallSegmentValue[5];
			abmb.tranAppletPara.SmallSegment_DeltaY=abmb.abmta.smallSegmentValue[6];
			abmb.tranAppletPara.SmallSegment_PreProcessing=abmb.abmta.smallSegmentValue[7];
			abmb.tranAppletPara.SmallSegment_Processing=abmb.abmta.smallSegmentValue[8];
			abmb.tranAppletPara.SmallSegment_CleanUp=abmb.abmta.smallSegmentValue[9];
			abmb.tranAppletPara.SmallSegment_KeyPreProcessing=abmb.abmta.smallSegmentValue[10];
			abmb.tranAppletPara.SmallSegment_KeyProcessing=abmb.abmta.smallSegmentValue[11];
			abmb.tranAppletPara.SmallSegment_KeyCleanUp=abmb.abmta.smallSegmentValue[12];
			abmb.tranAppletPara.SmallSegment_Parameter13=abmb.abmta.smallSegmentValue[13];
			abmb.tranAppletPara.SmallSegment_Parameter14=abmb.abmta.smallSegmentValue[14];
			abmb.tranAppletPara.SmallSegment_Parameter15=abmb.abmta.smallSegmentValue[15];
			abmb.tranAppletPara.SmallSegment_Parameter16=abmb.abmta.smallSegmentValue[16];
			abmb.tranAppletPara.SmallSegment_Parameter17=abmb.abmta.smallSegmentValue[17];
			abmb.tranAppletPara.SmallSegment_Parameter18=abmb.abmta.smallSegmentValue[18];
			abmb.tranAppletPara.SmallSegment_Parameter19=abmb.abmta.smallSegmentValue[19];
		}
		/// <summary>
		/// Copies the nineteen spare integer settings from slots 1 to 19, so additionalIntValue
		/// needs at least 20 elements.
		/// </summary>
		private void setDataAdditionalInt() {
			abmb.tranAppletPara.Additional_IntParameter1=abmb.abmta.additionalIntValue[1];
			abmb.tranAppletPara.Additional_IntParameter2=abmb.abmta.additionalIntValue[2];
			abmb.tranAppletPara.Additional_IntParameter3=abmb.abmta.additionalIntValue[3];
			abmb.tranAppletPara.Additional_IntParameter4=abmb.abmta.additionalIntValue[4];
			abmb.tranAppletPara.Additional_IntParameter5=abmb.abmta.additionalIntValue[5];
			abmb.tranAppletPara.Additional_IntParameter6=abmb.abmta.additionalIntValue[6];
			abmb.tranAppletPara.Additional_IntParameter7=abmb.abmta.additionalIntValue[7];
			abmb.tranAppletPara.Additional_IntParameter8=abmb.abmta.additionalIntValue[8];
			abmb.tranAppletPara.Additional_IntParameter9=abmb.abmta.additionalIntValue[9];
			abmb.tranAppletPara.Additional_IntParameter10=abmb.abmta.additionalIntValue[10];
			abmb.tranAppletPara.Additional_IntParameter11=abmb.abmta.additionalIntValue[11];
			abmb.tranAppletPara.Additional_IntParameter12=abmb.abmta.additionalIntValue[12];
			abmb.tranAppletPara.Additional_IntParameter13=abmb.abmta.additionalIntValue[13];
			abmb.tranAppletPara.Additional_IntParameter14=abmb.abmta.additionalIntValue[14];
			abmb.tranAppletPara.Additional_IntParameter15=abmb.abmta.additionalIntValue[15];
			abmb.tranAppletPara.Additional_IntParameter16=abmb.abmta.additionalIntValue[16];
			abmb.tranAppletPara.Additional_IntParameter17=abmb.abmta.additionalIntValue[17];
			abmb.tranAppletPara.Additional_IntParameter18=abmb.abmta.additionalIntValue[18];
			abmb.tranAppletPara.Additional_IntParameter19=abmb.abmta.additionalIntValue[19];
		}
		/// <summary>
		/// Copies the nineteen spare string settings from slots 1 to 19, so additionalStringValue
		/// needs at least 20 elements. Each string is assigned as is, with no trimming.
		/// </summary>
		private void setDataAdditionalString() {
			abmb.tranAppletPara.Additional_StringParameter1=abmb.abmta.additionalStringValue[1];
			abmb.tranAppletPara.Additional_StringParameter2=abmb.abmta.additionalStringValue[2];
			abmb.tranAppletPara.Additional_StringParameter3=abmb.abmta.additionalStringValue[3];
			abmb.tranAppletPara.Additional_StringParameter4=abmb.abmta.additionalStringValue[4];
			abmb.tranAppletPara.Additional_StringParameter5=abmb.abmta.additionalStringValue[5];
			abmb.tranAppletPara.Additional_StringParameter6=abmb.abmta.additionalStringValue[6];
			abmb.tranAppletPara.Additional_StringParameter7=abmb.abmta.additionalStringValue[7];
			abmb.tranAppletPara.Additional_StringParameter8=abmb.abmta.additionalStringValue[8];
			abmb.tranAppletPara.Additional_StringParameter9=abmb.abmta.additionalStringValue[9];
			abmb.tranAppletPara.Additional_StringParameter10=abmb.abmta.additionalStringValue[10];
			abmb.tranAppletPara.Additional_StringParameter11=abmb.abmta.additionalStringValue[11];
			abmb.tranAppletPara.Additional_StringParameter12=abmb.abmta.additionalStringValue[12];
			abmb.tranAppletPara.Additional_StringParameter13=abmb.abmta.additionalStringValue[13];
			abmb.tranAppletPara.Additional_StringParameter14=abmb.abmta.additionalStringValue[14];
			abmb.tranAppletPara.Additional_StringParameter15=abmb.abmta.additionalStringValue[15];
			abmb.tranAppletPara.Additional_StringParameter16=abmb.abmta.additionalStringValue[16];
			abmb.tranAppletPara.Additional_StringParameter17=abmb.abmta.additionalStringValue[17];
			abmb.tranAppletPara.Additional_StringParameter18=abmb.abmta.additionalStringValue[18];
			abmb.tranAppletPara.Additional_StringParameter19=abmb.abmta.additionalStringValue[19];
		}

		/// <summary>
		/// Expects five newline-terminated lines: a flag, a count m, then three tab-separated
		/// integer lines for radius, relative radius and type. A flag of "false" returns true at
		/// once and leaves abmb.a.bf70 unchanged. A missing newline returns false with "Unexpected
		/// end of file". On success, all three arrays and m go to bf70, and it is marked trained.
		/// </summary>
		public bool setSliddingWindow(string swString) {
			string rest="";
			string tempindexstring="";
			string radiusindexstring="";
			string relativeRadiusindexstring="";
			string typeindexstring="";
			string dummy="";

			int sIndex=0;
			int indexInd=0;
			int radiusInd=0;
			int relativeRadiusInd=0;
			int typeInd=0;
			int dummyInd=0;

			// The first newline ends the flag line. Without one, even the flag cannot be read.
			indexInd=swString.IndexOf('\n');
			if(indexInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			// Takes the first line minus the one character just before the newline. For
			// "False\r\n", the slice is "False", which becomes "false" after Trim and ToLower.
			dummy=swString.Substring(sIndex,indexInd-sIndex-1);
			dummy=dummy.Trim().ToLower();

			if(canPrint) {
				abmb.appendText(dummy+"\n");
			}
			dummy.Trim();
			// The comparison runs after ToLower, so "FALSE" and "False" also take this early exit.
			// The message is still written even though nothing is loaded.
			if(dummy.Equals("false")) {
				abmb.appendText("bioFilter loaded!\n");
				return true;
			}
			// Each search starts one past the previous newline, so it finds the end of the next
			// line. All five line ends must exist before any numbers are parsed.
			radiusInd=swString.IndexOf('\n',indexInd+1);
			if(radiusInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			relativeRadiusInd=swString.IndexOf('\n',radiusInd+1);
			if(relativeRadiusInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			typeInd=swString.IndexOf('\n',relativeRadiusInd+1);
			if(typeInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			dummyInd=swString.IndexOf('\n',typeInd+1);
			if(dummyInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}

			// A length of end minus start minus one keeps just the line text between two newlines.
			// For example, with newlines at 5 and 8, Substring(6,2) returns characters 6 and 7.
			tempindexstring=swString.Substring(indexInd+1,radiusInd-indexInd-1);
			if(canPrint) {
				abmb.appendText(tempindexstring+"\n");
			}
			tempindexstring.Trim();
			radiusindexstring=swString.Substring(radiusInd+1,relativeRadiusInd-radiusInd-1);
			if(canPrint) {
				abmb.appendText(radiusindexstring+"\n");
			}
			radiusindexstring.Trim();
			relativeRadiusindexstring=swString.Substring(relativeRadiusInd+1,typeInd-relativeRadiusInd-1);
			if(canPrint) {
				abmb.appendText(relativeRadiusindexstring+"\n");
			}
			relativeRadiusindexstring.Trim();
			typeindexstring=swString.Substring(typeInd+1,dummyInd-typeInd-1);
			if(canPrint) {
				abmb.appendText(typeindexstring+"\n");
			}
			typeindexstring.Trim();

			// This runs outside the try, so a non-numeric count throws to the caller instead of
			// returning false. int.Parse accepts surrounding white space, so a trailing '\r' in
			// "12\r" still parses as 12.
			int m=int.Parse(tempindexstring);
			// The arrays are sized by m before any values are read. With m of 0 they are empty,
			// and the parsing block below is skipped.
			int [] newindex=new int[m];
			int [] newrindex=new int[m];
			int [] newtindex=new int[m];

			rest=radiusindexstring;

			if(m>0) {
				try {
					indexInd=0;
					int j;
					// indexInd is 0 here, so each pass takes the text before the first tab and
					// then drops it along with the tab. For example, "3\t7\t9\t" yields 3 and
					// leaves "7\t9\t". The loop runs m-2 times, and slots it does not reach keep
					// their default of 0. If a tab is missing, IndexOf gives -1, Substring throws,
					// and the catch handles it.
					for(int i=0;i<(m-2);i++) {
						j=rest.IndexOf("\t");
						tempindexstring=rest.Substring(indexInd,j-indexInd);
						rest=rest.Substring(j+1);
						newindex[i]=int.Parse(tempindexstring);
					}
					// Switches to the relative-radius line. indexInd stays 0, so slicing again
					// starts at the front of the remaining text.
					rest=relativeRadiusindexstring;

					for(int i=0;i<(m-2);i++) {
						j=rest.IndexOf("\t");
						tempindexstring=rest.Substring(indexInd,j-indexInd);
						rest=rest.Substring(j+1);
						newrindex[i]=int.Parse(tempindexstring);
					}

					rest=typeindexstring;
					for(int i=0;i<(m-2);i++) {
						j=rest.IndexOf("\t");
						tempindexstring=rest.Substring(indexInd,j-indexInd);
						rest=rest.Substring(j+1);
						newtindex[i]=int.Parse(tempindexstring);
					}
				}
				catch(Exception ed) {
					// Any failure while reading values returns false before the bf70 setters run,
					// so bf70 keeps whatever parameters it held before.
					abmb.appendText(ed.ToString()+"\n");
					return false;
				}
			}

			// bf70 receives the count and all three arrays before setIsTrained(true), so it is
			// marked trained only once its data is in place.
			abmb.a.bf70.setParameterM(m);
			abmb.a.bf70.setParameterRadius(newindex);
			abmb.a.bf70.setParameterRelativeRadius(newrindex);
			abmb.a.bf70.setParameterType(newtindex);
			abmb.a.bf70.setIsTrained(true);
			abmb.appendText("bioFilter loaded!\n");
			return true;
		}

		/// <summary>
		/// Reads the same five-line layout as setSliddingWindow and returns false on the same
		/// missing-newline and value-parsing failures. After a successful parse it returns true
		/// without writing a message and without calling any setter on abmb.a.
		/// </summary>
		public bool setSliddingWindow2(string swString) {
			string rest="";
			string tempindexstring="";
			string radiusindexstring="";
			string relativeRadiusindexstring="";
			string typeindexstring="";
			string dummy="";

			int sIndex=0;
			int indexInd=0;
			int radiusInd=0;
			int relativeRadiusInd=0;
			int typeInd=0;
			int dummyInd=0;

			indexInd=swString.IndexOf('\n');
			if(indexInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			dummy=swString.Substring(sIndex,indexInd-sIndex-1);
			dummy=dummy.Trim().ToLower();

			if(canPrint) {
				abmb.appendText(dummy+"\n");
			}
			dummy.Trim();
			// This early exit writes "bioFilter 2 loaded!", which is the only status message this
			// method produces.
			if(dummy.Equals("false")) {
				abmb.appendText("bioFilter 2 loaded!\n");
				return true;
			}
			radiusInd=swString.IndexOf('\n',indexInd+1);
			if(radiusInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			relativeRadiusInd=swString.IndexOf('\n',radiusInd+1);
			if(relativeRadiusInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			typeInd=swString.IndexOf('\n',relativeRadiusInd+1);
			if(typeInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			dummyInd=swString.IndexOf('\n',typeInd+1);
			if(dummyInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}

			tempindexstring=swString.Substring(indexInd+1,radiusInd-indexInd-1);
			if(canPrint) {
				abmb.appendText(tempindexstring+"\n");
			}
			tempindexstring.Trim();
			radiusindexstring=swString.Substring(radiusInd+1,relativeRadiusInd-radiusInd-1);
			if(canPrint) {
				abmb.appendText(radiusindexstring+"\n");
			}
			radiusindexstring.Trim();
			relativeRadiusindexstring=swString.Substring(relativeRadiusInd+1,typeInd-relativeRadiusInd-1);
			if(canPrint) {
				abmb.appendText(relativeRadiusindexstring+"\n");
			}
			relativeRadiusindexstring.Trim();
			typeindexstring=swString.Substring(typeInd+1 ,dummyInd-typeInd);
			if(canPrint) {
				abmb.appendText(typeindexstring+"\n");
			}
			typeindexstring.Trim();

			// As in setSliddingWindow, the count is parsed outside the try, so a bad count throws
			// rather than returning false.
			int m=int.Parse(tempindexstring);
			int [] newindex=new int[m];
			int [] newrindex=new int[m];
			int [] newtindex=new int[m];

			rest=radiusindexstring;

			if(m>0) {
				try {
					indexInd=0;
					int j;
					for(int i=0;i<(m-2);i++) {
						j=rest.IndexOf("\t");
						tempindexstring=rest.Substring(indexInd,j-indexInd);
						rest=rest.Substring(j+1);
						newindex[i]=int.Parse(tempindexstring);
					}
					rest=relativeRadiusindexstring;

					for(int i=0;i<(m-2);i++) {
						j=rest.IndexOf("\t");
						tempindexstring=rest.Substring(indexInd,j-indexInd);
						rest=rest.Substring(j+1);
						newrindex[i]=int.Parse(tempindexstring);
					}

					rest=typeindexstring;
					for(int i=0;i<(m-2);i++) {
						j=rest.IndexOf("\t");
						tempindexstring=rest.Substring(indexInd,j-indexInd);
						rest=rest.Substring(j+1);
						newtindex[i]=int.Parse(tempindexstring);
					}
				}
				catch(Exception ed) {
					abmb.appendText(ed.ToString()+"\n");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Expects a flag line, a total row count, a per-row value count m, and then row pairs. In
		/// each pair, the first line fills newindex[n] and the second fills newrindex[n], each with
		/// m tab-terminated integers. The parsed arrays, m and the pair count go to abmb.a.nf70,
		/// which is then trained and marked trained. abmb.a.nfsorted80 gets the same treatment when
		/// the neural filter parameter 13 equals 1.
		/// </summary>
		public bool setAdvSliddingWindow(string swString) {
			string rest="";
			string tempindexstring="";
			string dummy="";

			int sIndex=0;
			int indexInd=0;
			int tempInd=0;
			int dummyInd=0;

			indexInd=swString.IndexOf('\n');
			if(indexInd<0) {
				abmb.appendText("Unexpected end of file: 1. missing first line!\n");
				return false;
			}
			dummy=swString.Substring(sIndex,indexInd-sIndex-1);
			dummy=dummy.Trim().ToLower();

			if(canPrint) {
				abmb.appendText(dummy+"-\n");
			}
			// A "false" flag returns true and leaves nf70 and nfsorted80 unchanged.
			if(dummy.Equals("false")) {
				abmb.appendText("Neural Filter loaded!\n");
				return true;
			}

			int n3=0;
			int m=0;
			// The second and third lines must both end in '\n'. The data rows are checked only
			// later, inside the try.
			tempInd=swString.IndexOf('\n',indexInd+1);
			if(tempInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			dummyInd=swString.IndexOf('\n',tempInd+1);
			if(dummyInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			tempindexstring=swString.Substring(indexInd+1,tempInd-indexInd-1);
			if(canPrint) {
				abmb.appendText(tempindexstring+"\n");
			}
			tempindexstring.Trim();
			dummy=swString.Substring(tempInd+1,dummyInd-tempInd-1);
			if(canPrint) {
				abmb.appendText(dummy+"\n");
			}
			dummy.Trim();
			// The row count is halved because rows come in pairs. For example, 6 gives 3 pairs,
			// and 7 also gives 3 under integer division, so a trailing odd row is never read. This
			// parse and the one for m run outside the try, so bad text here throws to the caller.
			n3=int.Parse(tempindexstring)/2;
			m=int.Parse(dummy);

			// Jagged arrays: n3 rows, each sized to m in the loop below before anything is written
			// into it.
			int [][] newindex=new int[n3][];
			int [][] newrindex=new int[n3][];

			int i;
			for(i=0;i<n3;i++) {
				newindex[i]=new int[m];
				newrindex[i]=new int[m];
			}
			int n,n1,n2;
			try {
				// Data rows begin just after the newline that ends the m line.
				sIndex=dummyInd+1;
				for(n=0;n<n3;n++) {
//dataline1.

					indexInd=swString.IndexOf('\n',sIndex);
					// If no further newline exists, indexInd is -1, the negative length makes
					// Substring throw, and the catch returns false.
					rest=swString.Substring(sIndex,indexInd-sIndex);
					sIndex=indexInd+1;
					// Exactly m values are read per row, each of which must be followed by a tab.
					// Any text after the m-th tab is ignored.
					for(n1=0;n1<m;n1++) {
						n2=rest.IndexOf("\t");
						tempindexstring=rest.Substring(0,n2);
						rest=rest.Substring(n2+1);
						newindex[n][n1]=int.Parse(tempindexstring);
					}
//dataline2.
					indexInd=swString.IndexOf('\n',sIndex);
					rest=swString.Substring(sIndex,indexInd-sIndex);
					sIndex=indexInd+1;
					for(n1=0;n1<m;n1++) {
						n2=rest.IndexOf("\t");
						tempindexstring=rest.Substring(0,n2);
						rest=rest.Substring(n2+1);
						newrindex[n][n1]=int.Parse(tempindexstring);
					}
				}//for
			}
			catch(Exception ee) {
				// Returns before any nf70 setter runs, so a failed parse leaves the filters with
				// their earlier data.
				abmb.appendText(ee.ToString()+"\n");
				return false;
			}
			abmb.a.nf70.setParameterData1(newindex);
			abmb.a.nf70.setParameterData2(newrindex);
			abmb.a.nf70.setParameterM(m);
			abmb.a.nf70.setParameterN(n3);
			// This flag comes from neuralFilterValue[13] via setDataNeuralFilter, so the batch
			// data must be copied first for the flag to reflect it.
			if(abmb.tranAppletPara.neuralFilter_FilterParameter13==1) {
				abmb.a.nfsorted80.setParameterData1(newindex);
				abmb.a.nfsorted80.setParameterData2(newrindex);
				abmb.a.nfsorted80.setParameterM(m);
				abmb.a.nfsorted80.setParameterN(n3);
			}
			// The neuron count is derived from nf70's current filter size. The same size and count
			// are then used to train both nf70 and, when enabled, nfsorted80.
			int neurons=abmb.a.nf70.getNeurons(abmb.a.nf70.getNeuralFilter());
			int filterSize=abmb.a.nf70.getNeuralFilter();
			abmb.a.nf70.parameterTrain(neurons,filterSize);
			abmb.a.nf70.setIsTrained(true);
			if(abmb.tranAppletPara.neuralFilter_FilterParameter13==1) {
				abmb.a.nfsorted80.parameterTrain(neurons,filterSize);
				abmb.a.nfsorted80.setIsTrained(true);
			}
			// With canPrint false the builder stays empty, and appendText receives an empty
			// string. When canPrint is true, the first two row pairs are written out as
			// tab-separated lines.
			StringBuilder s=new StringBuilder();
			if(canPrint) {
				for(n=0;n<2;n++) {
					for(n1=0;n1<newindex[n].Length;n1++) {
						s.Append(""+newindex[n][n1]+"\t");
					}
					s.Append("\n");
					for(n1=0;n1<newindex[n].Length;n1++) {
						s.Append(""+newrindex[n][n1]+"\t");
					}
					s.Append("\n");
				}
				
			}
			abmb.appendText(s.ToString());
			abmb.appendText("Neural Filter loaded!\n");
			return true;
		}

		/// <summary>
		/// Reads the same layout as setAdvSliddingWindow into local arrays and returns true or
		/// false on the same conditions. It passes nothing to nf70 or nfsorted80 and trains
		/// nothing. Its output is the optional echo and the final status message.
		/// </summary>
		public bool setAdvSliddingWindow2(string swString) {
			string rest="";
			string tempindexstring="";
			string dummy="";

			int sIndex=0;
			int indexInd=0;
			int tempInd=0;
			int dummyInd=0;

			indexInd=swString.IndexOf('\n');
			if(indexInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			dummy=swString.Substring(sIndex,indexInd-sIndex-1);
			dummy=dummy.Trim();
			dummy=dummy.ToLower();

			if(canPrint) {
				abmb.appendText(dummy+"\n");
			}
			dummy.Trim();
			if(dummy.Equals("false")) {
				abmb.appendText("Neural Filter 2 loaded!\n");
				return true;
			}

			int n3=0;
			int m=0;
			tempInd=swString.IndexOf('\n',indexInd+1);
			if(tempInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			dummyInd=swString.IndexOf('\n',tempInd+1);
			if(dummyInd<0) {
				abmb.appendText("Unexpected end of file\n");
				return false;
			}
			tempindexstring=swString.Substring(indexInd+1,tempInd-indexInd);
			if(canPrint) {
				abmb.appendText(tempindexstring+"\n");
			}
			tempindexstring.Trim();
			dummy=swString.Substring(tempInd+1,dummyInd-tempInd-1);
			if(canPrint) {
				abmb.appendText(dummy+"\n");
			}
			dummy.Trim();
			// As in setAdvSliddingWindow, the row count is halved into pairs, and both counts are
			// parsed outside the try.
			n3=int.Parse(tempindexstring)/2;
			m=int.Parse(dummy);

			int [][] newindex=new int[n3][];
			int [][] newrindex=new int[n3][];

			int i;
			for(i=0;i<n3;i++) {
				newindex[i]=new int[m];
				newrindex[i]=new int[m];
			}
			int n,n1,n2;
			try {
				sIndex=dummyInd+1;
				for(n=0;n<n3;n++) {
//dataline1.
					
					indexInd=swString.IndexOf('\n',sIndex);
					rest=swString.Substring(sIndex,indexInd-sIndex+1);
					sIndex=indexInd+1;
					for(n1=0;n1<m;n1++) {
						n2=rest.IndexOf("\t");
						tempindexstring=rest.Substring(0,n2);
						rest=rest.Substring(n2+1);
						newindex[n][n1]=int.Parse(tempindexstring);
					}
//dataline2.
					indexInd=swString.IndexOf('\n',sIndex);
					rest=swString.Substring(sIndex,indexInd-sIndex);
					sIndex=indexInd+1;
					for(n1=0;n1<m;n1++) {
						n2=rest.IndexOf("\t");
						tempindexstring=rest.Substring(0,n2);
						rest=rest.Substring(n2+1);
						newrindex[n][n1]=int.Parse(tempindexstring);
					}
				}//for
			}
			catch(Exception ee) {
				abmb.appendText(ee.ToString()+"\n");
				return false;
			}

			// The echo is built and written only when canPrint is true. It covers the first two
			// row pairs, in the same format as setAdvSliddingWindow.
			if(canPrint) {
				StringBuilder s=new StringBuilder();
				for(n=0;n<2;n++) {
					for(n1=0;n1<newindex[n].Length;n1++) {
						s.Append(""+newindex[n][n1]+"\t");
					}
					s.Append("\n");

					for(n1=0;n1<newindex[n].Length;n1++) {
						s.Append(""+newrindex[n][n1]+"\t");
					}
					s.Append("\n");
				}
				abmb.appendText(s.ToString());
				
			}
			abmb.appendText("Neural Filter 2 loaded!\n");
			return true;
		}
	}//end of BatchLayerLoad class
}
