// Stand-in for the library's TransAppletParameters module, which is not in this repository:
// the parameter set that the batch code carries, and that is handed to the filters.
namespace Peldador.TransApplet80.TransAppletParameters
{
    public class TransAppletParametersData
    {
        public int batchStatus;
        public int executionCode = 1001;
        public string keyImage_absolutePath = "None";
        public string keyImage_segmentX = "0";
        public string keyImage_segmentY = "0";
        public string keyImage_segmentXlength = "0";
        public string keyImage_segmentYLength = "0";
        public string searchSource_Name = "None";
        public string searchSource_Type = "0";
        public string searchSource_sqlStatement = "None";

        public int imagePreProcessing_BorderCut, imagePreProcessing_MaskX, imagePreProcessing_MaskY,
            imagePreProcessing_MaskW, imagePreProcessing_MaskH, imagePreProcessing_MaskType,
            imagePreProcessing_StickShift, imagePreProcessing_SkipEmptyBorderType,
            imagePreProcessing_SkipPercent, imagePreProcessing_SkipEdgeFilter,
            imagePreProcessing_SkipThresholdFilter, imagePreProcessing_FixedPixelSizeW,
            imagePreProcessing_FixedPixelSizeH, imagePreProcessing_parameter14,
            imagePreProcessing_parameter15;

        public int imageProcessing_edgeFilter, imageProcessing_thresholdFilter, imageProcessing_cleanUpFilter,
            imageProcessing_doubleProcessing, imageProcessing_R1, imageProcessing_R2, imageProcessing_R3,
            imageProcessing_G1, imageProcessing_G2, imageProcessing_G3, imageProcessing_B1,
            imageProcessing_B2, imageProcessing_B3, imageProcessing_parameter14,
            imageProcessing_parameter15, imageProcessing_parameter16, imageProcessing_parameter17,
            imageProcessing_parameter18, imageProcessing_parameter19;

        public int reduction_Filter, reduction_SegmentCut, reduction_SizeCut, reduction_BorderCut,
            reduction_LookAtX, reduction_LookAtY, reduction_LookAtXLength, reduction_LookAtYLength;

        public int signatureFilter, signatureFilter_LibrarySymmetry, signatureFilter_KeySymmetry,
            signatureFilter_LibraryTranslationType, signatureFilter_LibraryTranslationpMode,
            signatureFilter_KeyTranslationType, signatureFilter_KeyTranslationpMode,
            signatureFilter_LibraryRotationType, signatureFilter_LibraryRotationMode,
            signatureFilter_KeyRotationType, signatureFilter_KeyRotationMode,
            signatureFilter_LibraryScaleType, signatureFilter_LibraryScaleMode,
            signatureFilter_KeyScaleType, signatureFilter_KeyScaleMode, signatureFilter_LibraryFlipType,
            signatureFilter_LibraryFlipMode, signatureFilter_KeyFlipType, signatureFilter_KeyFlipMode,
            signatureFilter_LibraryStretchType, signatureFilter_LibraryStretchMode,
            signatureFilter_KeyStretchType, signatureFilter_KeyStretchMode, signatureFilter_LibrarySkewType,
            signatureFilter_LibrarySkewMode, signatureFilter_KeySkewType, signatureFilter_KeySkewMode,
            signatureFilter_LibraryResizeType, signatureFilter_LibraryResizeMode,
            signatureFilter_KeyResizeType, signatureFilter_KeyResizeMode,
            signatureFilter_LibraryInvertColorType, signatureFilter_LibraryInvertColorMode,
            signatureFilter_KeyInvertColorType, signatureFilter_KeyInvertColorMode,
            signatureFilter_Parameter36, signatureFilter_Parameter37, signatureFilter_Parameter38,
            signatureFilter_Parameter39;

        public int UnsupervisedFilterFilter, UnsupervisedFilter_Percent, UnsupervisedFilter_Mode,
            UnsupervisedFilter_CutOff, UnsupervisedFilter_OutputFileType, UnsupervisedFilter_ShowFile,
            UnsupervisedFilter_Blurring, UnsupervisedFilter_Sensitivity,
            UnsupervisedFilter_UseRelativeScore, UnsupervisedFilter_ShowScore,
            UnsupervisedFilter_AutoSegment, UnsupervisedFilter_Parameter12, UnsupervisedFilter_Parameter13,
            UnsupervisedFilter_Parameter14, UnsupervisedFilter_Parameter15, UnsupervisedFilter_Parameter16,
            UnsupervisedFilter_Parameter17, UnsupervisedFilter_Parameter18, UnsupervisedFilter_Parameter19;

        public int bioFilter, bioFilter_Percent, bioFilter_Mode, bioFilter_CutOff, bioFilter_OutputFileType,
            bioFilter_ShowFile, bioFilter_Blurring, bioFilter_Sensitivity, bioFilter_UseRelativeScore,
            bioFilter_ShowScore, bioFilter_AutoSegment, bioFilter_Parameter12, bioFilter_Parameter13,
            bioFilter_Parameter14, bioFilter_Parameter15, bioFilter_Parameter16, bioFilter_Parameter17,
            bioFilter_Parameter18, bioFilter_Parameter19;

        public int neuralFilter, neuralFilter_Percent, neuralFilter_Mode, neuralFilter_Size, neuralFilter_CutOff,
            neuralFilter_OutputFileType, neuralFilter_ShowFile, neuralFilter_Blurring,
            neuralFilter_Sensitivity, neuralFilter_UseRelativeScore, neuralFilter_ShowScore,
            neuralFilter_AutoSegment, neuralFilter_FilterParameter13, neuralFilter_FilterParameter14,
            neuralFilter_FilterParameter15, neuralFilter_FilterParameter16, neuralFilter_FilterParameter17,
            neuralFilter_FilterParameter18, neuralFilter_FilterParameter19;

        public int neuralNetFilter, neuralNetFilter_symmetry, neuralNetFilter_rotationType,
            neuralNetFilter_translationType, neuralNetFilter_scalingType, neuralNetFilter_sensitivity,
            neuralNetFilter_blurring, neuralNetFilter_internalWeightCut, neuralNetFilter_externalWeightCut,
            neuralNetFilter_segmentSize, neuralNetFilter_imageType, neuralNetFilter_fileDisplayType,
            neuralNetFilter_autoSegment, neuralNetFilter_neuralNetMode, neuralNetFilter_doubleProcessing,
            neuralNetFilter_blurringType, neuralNetFilter_blurring2, neuralNetFilter_blurring2Type,
            neuralNetFilter_sensitivityType, neuralNetFilter_sensitivity2, neuralNetFilter_sensitivity2Type,
            neuralNetFilter_SignatureFilter, neuralNetFilter_SignatureFilter_P0,
            neuralNetFilter_SignatureFilter_P1, neuralNetFilter_SignatureFilter_P2,
            neuralNetFilter_SignatureFilter_P3, neuralNetFilter_SignatureFilter_P4,
            neuralNetFilter_UnsupervisedFilter, neuralNetFilter_UnsupervisedFilter_FaultToleranceScale,
            neuralNetFilter_UnsupervisedFilter_BYPassMode, neuralNetFilter_UnsupervisedFilter_Threshold,
            neuralNetFilter_UnsupervisedFilter_OutputFileType, neuralNetFilter_UnsupervisedFilter_ShowFile,
            neuralNetFilter_UnsupervisedFilter_Blurring, neuralNetFilter_UnsupervisedFilter_Sensitivity,
            neuralNetFilter_UnsupervisedFilter_UseRelativeScore,
            neuralNetFilter_UnsupervisedFilter_ShowScore, neuralNetFilter_UnsupervisedFilter_AutoSegment,
            neuralNetFilter_bioFilter, neuralNetFilter_bioFilter_FaultToleranceScale,
            neuralNetFilter_bioFilter_BYPassMode, neuralNetFilter_bioFilter_Threshold,
            neuralNetFilter_bioFilter_OutputType, neuralNetFilter_bioFilter_ShowFile,
            neuralNetFilter_bioFilter_Blurring, neuralNetFilter_bioFilter_Sensitivity,
            neuralNetFilter_bioFilter_UseRelativeScore, neuralNetFilter_bioFilter_ShowScore,
            neuralNetFilter_bioFilter_AutoSegment, neuralNetFilter_neuralFilter,
            neuralNetFilter_neuralFilter_FaultToleranceScale, neuralNetFilter_neuralFilter_BYPassMode,
            neuralNetFilter_neuralFilter_NeuralFilterSize, neuralNetFilter_neuralFilter_Threshold,
            neuralNetFilter_neuralFilter_OutputFileType, neuralNetFilter_neuralFilter_ShowFile,
            neuralNetFilter_neuralFilter_Blurring, neuralNetFilter_neuralFilter_Sensitivity,
            neuralNetFilter_neuralFilter_UseRelativeScore, neuralNetFilter_neuralFilter_ShowScore,
            neuralNetFilter_neuralFilter_AutoSegment, neuralNetFilter_Parameter1,
            neuralNetFilter_Parameter2, neuralNetFilter_Parameter3, neuralNetFilter_Parameter4,
            neuralNetFilter_Parameter5, neuralNetFilter_Parameter6, neuralNetFilter_Parameter7,
            neuralNetFilter_Parameter8, neuralNetFilter_Parameter9, neuralNetFilter_Parameter10;

        public int SmallSegment_Filter, SmallSegment_OutputFileName, SmallSegment_NX, SmallSegment_NY,
            SmallSegment_DeltaX, SmallSegment_DeltaY, SmallSegment_PreProcessing, SmallSegment_Processing,
            SmallSegment_CleanUp, SmallSegment_KeyPreProcessing, SmallSegment_KeyProcessing,
            SmallSegment_KeyCleanUp, SmallSegment_Parameter13, SmallSegment_Parameter14,
            SmallSegment_Parameter15, SmallSegment_Parameter16, SmallSegment_Parameter17,
            SmallSegment_Parameter18, SmallSegment_Parameter19;

        public int Additional_IntParameter1, Additional_IntParameter2, Additional_IntParameter3,
            Additional_IntParameter4, Additional_IntParameter5, Additional_IntParameter6,
            Additional_IntParameter7, Additional_IntParameter8, Additional_IntParameter9,
            Additional_IntParameter10, Additional_IntParameter11, Additional_IntParameter12,
            Additional_IntParameter13, Additional_IntParameter14, Additional_IntParameter15,
            Additional_IntParameter16, Additional_IntParameter17, Additional_IntParameter18,
            Additional_IntParameter19;

        public string Additional_StringParameter1 = "0", Additional_StringParameter2 = "0",
            Additional_StringParameter3 = "0", Additional_StringParameter4 = "0",
            Additional_StringParameter5 = "0", Additional_StringParameter6 = "0",
            Additional_StringParameter7 = "0", Additional_StringParameter8 = "0",
            Additional_StringParameter9 = "0", Additional_StringParameter10 = "0",
            Additional_StringParameter11 = "0", Additional_StringParameter12 = "0",
            Additional_StringParameter13 = "0", Additional_StringParameter14 = "0",
            Additional_StringParameter15 = "0", Additional_StringParameter16 = "0",
            Additional_StringParameter17 = "0", Additional_StringParameter18 = "0",
            Additional_StringParameter19 = "0";
    }

    public class TranaAppletParameters : TransAppletParametersData
    {
        public void setPreProcessingFilterData(ImagePreProcessing80.ImagePreProcessing80 x) { if (x != null) x.parameters = this; }
        public void setImageProcessingFilterData(ImageProcessing80.ImageProcessing80 x) { if (x != null) x.parameters = this; }
        public void setReductionFilterData(ReductionFilter80.ReductionFilter80 x) { if (x != null) x.parameters = this; }
        public void setSignatureFilterData(ImageSignatureFilter80.ImageSignatureFilter x) { if (x != null) x.parameters = this; }
        public void setUnsupervisedFilterData(UnsupervisedFilter80.UnsupervisedFilter x) { if (x != null) x.parameters = this; }
        public void setBioFilterData(BioFilter80.BioFilter x) { if (x != null) x.parameters = this; }
        public void setNeuralFilterData(NeuralFilter80.NeuralFilter x) { if (x != null) x.parameters = this; }
        public void setNeuralFilterSortedData(NeuralFilterSorted80.NeuralFilterSorted x) { if (x != null) x.parameters = this; }
        public void setNeuralNetData(NeuralNet80.NeuralNet80 x) { if (x != null) x.parameters = this; }
    }
}
