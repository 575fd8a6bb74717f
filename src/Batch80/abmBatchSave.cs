using System;
using System.Text;

using Peldador.TransApplet80.Helper80;

namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// abmBatchSave enables one to specify what information/how much information is saved
	/// into an abm file
	/// This is mainly used in BatchLayer
	/// </summary>
	internal class abmBatchSave : BatchLayerSave_abm70Low
	{

			
		//   Constructor
		//-------------------------------------------------------------------------
		public abmBatchSave(BatchLayer abmb1):base(abmb1)
		{

		}

		//
		//	Print Data
		//
		//	Input:	NONE
		//
		// --------------------------------------------------------------------------
		internal bool printData()
		{
			// Each getData call fills fields that the Print call next to it reads, so keep each
			// pair together. The order of the pairs sets the section order of the output.
			try
			{
				StringBuilder sBuffer=new StringBuilder();

				getDataHeader();		PrintDataHeader(sBuffer);	//	data header
				getDataInput();			PrintDataInput(sBuffer);	//	data input
				getDataImagePreProcessing();PrintDataImagePreProcessing(sBuffer);	//	data image preprocess
				getDataImageProcessing();PrintDataImage(sBuffer);	//	data image process
				getDataReduction();		PrintDataReduction(sBuffer);	//	data reduction
				getDataSignature();		PrintDataSignature(sBuffer);	//	data signature
				getDataUnsupervised();	PrintDataUnsupervised(sBuffer);	//	data unsupervised
				getDataBioFilter();		PrintDataBioFilter(sBuffer);	//	data biodata
				getDataNeuralFilter();	PrintDataNeuralFilter(sBuffer);	//	data neural fitler
				getDataNeuralNet();		PrintDataNeuralNet(sBuffer);	//	data neural net
				getDataSmallsegment();	PrintDataSmallSegment(sBuffer);	//	data smallsegment
				getDataadditionalInt();PrintDataadditionalInt(sBuffer);	//	data additional int
				getDataadditionalString();PrintDataadditionalString(sBuffer);	//	data additional string



				// The text is cleared only after every section is built, so on an exception the
				// previous text stays and the error is appended to it.
				setText("");
			
				// The final "End" line follows the last section.
				appendText(sBuffer.ToString()+"\nEnd\n");
			}
			catch(Exception e)
			{
				appendText(e.ToString()+"\n");
				return false;
			}
			return true;
		}

	}
}
