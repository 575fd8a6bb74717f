/*
 * Copies the filter objects held by the owning Batch80 object into the shared parameter object,
 * one stage at a time, from preprocessing through the neural net. setCurrentParameters runs the
 * stages in a fixed order inside a single try block. An exception in any stage therefore skips the
 * later stages, prints the exception text and returns false. Stages that already ran keep what
 * they wrote.
 */
using System;

using Peldador.TransApplet80.Helper80;

namespace Peldador.TransApplet80.Batch80
{
	public class BatchLayerLow:BatchLayerData
	{
		//---------------------------------------------------------------
		//	Constructor
		//---------------------------------------------------------------
		public BatchLayerLow (Batch80 a1):base(a1)
		{

		}

		//
		//	Set parameters:
		// --------------------------------------------------------------
		private void setCurrentParameters_input()
		{
		}
		private void setCurrentParameters_ImagePreProcessing()
		{
			tranAppletPara.setPreProcessingFilterData(a.ipp70);
		}
		private void setCurrentParameters_ImageProcessing()
		{
			tranAppletPara.setImageProcessingFilterData(a.ip70);
		}
		private void setCurrentParameters_Reduction()
		{
			tranAppletPara.setReductionFilterData(a.rd70);
		}
		private void setCurrentParameters_signature()
		{
			tranAppletPara.setSignatureFilterData(a.sf70);
		}
		private void setCurrentParameters_unsupervised()
		{
			tranAppletPara.setUnsupervisedFilterData(a.us70);
		}
		private void setCurrentParameters_BioFilter()
		{
			tranAppletPara.setBioFilterData(a.bf70);
		}
		private void setCurrentParameters_NeuralFilter()
		{
			// The neural filter stage writes two entries, so the filter and its sorted counterpart
			// are always refreshed together.
			tranAppletPara.setNeuralFilterData(a.nf70);
			tranAppletPara.setNeuralFilterSortedData(a.nfsorted80);
		}
		private void setCurrentParameters_NeuralNet()
		{			
			tranAppletPara.setNeuralNetData(a.nn70);
		}
		//
		//	set CurrentParameter
		// --------------------------------------------------------------
		public bool setCurrentParameters()
		{
			// Requires tranAppletPara to be set through setTranaAppletParameters first. If it is
			// null, the first stage that uses it throws, and the method returns false with no
			// stage applied.
			try
			{
				// The input stage has an empty body and changes nothing.
				setCurrentParameters_input();
				setCurrentParameters_ImagePreProcessing();
				setCurrentParameters_ImageProcessing();
				setCurrentParameters_Reduction();
				setCurrentParameters_signature();
				setCurrentParameters_unsupervised();
				setCurrentParameters_BioFilter();
				setCurrentParameters_NeuralFilter();
				setCurrentParameters_NeuralNet();
			}
			catch (Exception e)
			{
				appendText(e.ToString()+"\n");
				return false;
			}

			return true;
		}

		private void getParameters_BioFilter2()
		{

		}
		private void getParameters_NeuralFilter2()
		{

		}
		private void getParameters_NeuralNet2()
		{

		}

	}	//	end of class BatchLayerLow
}	//	end of namespace
