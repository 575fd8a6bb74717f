/*
 * Plain holder for neural layer settings. Each current setting has a matching _old copy with the
 * same default, and the class has no methods beyond the constructor. The constructor sets both the
 * current and the old neural net mode to BYPASS, which is 2, the same value their initializers
 * already give.
 */
namespace Peldador.TransApplet80.Batch80
{
	//
	//		abmNeuralLayerAbmData class
	//
	// --------------------------------------------------------------
	internal class abmNeuralLayerAbmData
	{
		internal int iC_representation;
		internal int x11,y11,x00,y00;		//	obsolete
		internal int iB_rotationType;
		internal int iB_translationType;
		internal int iB_scalingType;
		internal int iT_externalWeightCut;
		internal int iB_segmentSize;			//	new 091502

		internal int iB_fileDisplayType;

		internal int iB_autoSegment;

		internal int iB_doubleImageProcessing;
		//	Testing Parameters
		//-------------------------------------------------------------------------
		private int TRAINED=1;
		/// <summary>
		/// TRAINED and BYPASS are per-instance ints, not constants; only BYPASS is read, and only
		/// by the constructor.
		/// </summary>
		private int BYPASS=2;	//	Default is BYPASS


		//	Training Parameters
		//-------------------------------------------------------------------------
		internal int xw=300,yh=300;
		internal int iB_Symmetry=3;			//	only for obsolvete
		internal int iSymmetry=3;
		internal int iT_sensitivity=50;		
		internal int iT_blurring=5;
		internal int iT_internalWeightCut=100;
		internal int iB_imageType=1;
		internal int iB_neuralNetMode=2;

		//
		//	old parameters
		// --------------------------------------------------------------
		private int iC_representation_old;
		/// <summary>
		/// The _old fields mirror the current fields one for one. This class never copies values
		/// between the two sets.
		/// </summary>
		internal int x11_old,y11_old,x00_old,y00_old;
		internal int iB_rotationType_old;
		internal int iB_translationType_old;
		internal int iB_scalingType_old;
		internal int iT_externalWeightCut_old;
		internal int iB_segmentSize_old;		//	new 091502

        internal int iB_fileDisplayType_old;
        internal int iB_autoSegment_old;
        internal int iB_doubleImageProcessing_old;


		internal int iB_Symmetry_old=3;
		internal int iSymmetry_old=3;
		internal int iT_sensitivity_old=50;		
		internal int iT_blurring_old=5;
		internal int iT_internalWeightCut_old=100;
		internal int iB_imageType_old=1;
		internal int iB_neuralNetMode_old=2;


		public abmNeuralLayerAbmData()
		{
			// Assigns BYPASS, 2, to both modes, matching the initializer value.
			iB_neuralNetMode=BYPASS;				

			iB_neuralNetMode_old=BYPASS;				
		}
	}

}
