/*
 * Holds the state shared by the batch layer: the Batch80 object passed to the constructor,
 * references to helper objects for opening, saving, compiling, loading and running, the current
 * parameter object, and four families of ten file names. The get...File methods map a slot number
 * to one of those names, and the open layer then prepends the software directory to it. Text
 * output goes through appendText, setText and getText, which all forward to a.h70. As a result,
 * every message and every script edit from this layer ends up in the same place.
 */
using System.IO;

using System.Windows.Forms;
using Peldador.TransApplet80.BatchRun;
using Peldador.TransApplet80.Helper80;
using Peldador.TransApplet80.Input80;
using Peldador.TransApplet80.Results_1N80;
using Peldador.TransApplet80.ImagePreProcessing80;
using Peldador.TransApplet80.ImageProcessing80;
using Peldador.TransApplet80.ReductionFilter80;
using Peldador.TransApplet80.ImageSignatureFilter80;
using Peldador.TransApplet80.UnsupervisedFilter80;
using Peldador.TransApplet80.ImageSignature80;
using Peldador.TransApplet80.BioFilter80;
using Peldador.TransApplet80.NeuralFilter80;
using Peldador.TransApplet80.NeuralNet80;
using Peldador.TransApplet80.NeuralNetTwo80;
using Peldador.TransApplet80.NeuralFilterSorted80;
using Peldador.TransApplet80.MatchingEngineTrainingBF80;
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.Batch80
{
	public class BatchLayerData
	{
		//
		//	Internal Data
		//
		internal Batch80 a;		//	virutal para batch	80
		/// <summary>
		/// The constructor assigns none of these helper references, so each stays null until other
		/// code sets it.
		/// </summary>
		internal BatchLayerOpen abmbf;	//	open file
		internal abmBatchSave abmta;
		internal BatchLayerCompiler abmbc;	//	compiler
		internal BatchLayerLoad abmbl;		//	load layer
		internal BatchRun.BatchRun batchRun;				//	run
		internal BatchLayerDataCheck abmbdc;
		internal BatchLayerSW abmbsw;
		internal abmBioLayerBioFile abmbilFile;

		internal bool canPrint;

		//
		//	External Data
		//
		public TranaAppletParameters tranAppletPara;

		/// <summary>
		/// Ten parameter-script names, selected by getParameterFile. They are public and writable,
		/// so a caller can point any slot at another file name before a load or save.
		/// </summary>
		public string File_Parameters_0="abm80_0.txt";
		public string File_Parameters_1="abm80_1.txt";
		public string File_Parameters_2="abm80_2.txt";
		public string File_Parameters_3="abm80_3.txt";
		public string File_Parameters_4="abm80_4.txt";
		public string File_Parameters_5="abm80_5.txt";
		public string File_Parameters_6="abm80_6.txt";
		public string File_Parameters_7="abm80_7.txt";
		public string File_Parameters_8="abm80_8.txt";
		public string File_Parameters_9="abm80_9.txt";

		/// <summary>
		/// BioFilter slot names, selected by getBioFilterFile and used by the BioFilter load and
		/// save.
		/// </summary>
		public string File_BioFilter_0="bf80_0.txt";
		public string File_BioFilter_1="bf80_1.txt";
		public string File_BioFilter_2="bf80_2.txt";
		public string File_BioFilter_3="bf80_3.txt";
		public string File_BioFilter_4="bf80_4.txt";
		public string File_BioFilter_5="bf80_5.txt";
		public string File_BioFilter_6="bf80_6.txt";
		public string File_BioFilter_7="bf80_7.txt";
		public string File_BioFilter_8="bf80_8.txt";
		public string File_BioFilter_9="bf80_9.txt";

		/// <summary>
		/// Neural filter slot names, selected by getNeuralFilterFile.
		/// </summary>
		public string File_NeuralFilter_0="nf80_0.txt";
		public string File_NeuralFilter_1="nf80_1.txt";
		public string File_NeuralFilter_2="nf80_2.txt";
		public string File_NeuralFilter_3="nf80_3.txt";
		public string File_NeuralFilter_4="nf80_4.txt";
		public string File_NeuralFilter_5="nf80_5.txt";
		public string File_NeuralFilter_6="nf80_6.txt";
		public string File_NeuralFilter_7="nf80_7.txt";
		public string File_NeuralFilter_8="nf80_8.txt";
		public string File_NeuralFilter_9="nf80_9.txt";

		/// <summary>
		/// Template slot names, selected by getTemplateFile.
		/// </summary>
		public string File_Template_0="tp80_0.txt";
		public string File_Template_1="tp80_1.txt";
		public string File_Template_2="tp80_2.txt";
		public string File_Template_3="tp80_3.txt";
		public string File_Template_4="tp80_4.txt";
		public string File_Template_5="tp80_5.txt";
		public string File_Template_6="tp80_6.txt";
		public string File_Template_7="tp80_7.txt";
		public string File_Template_8="tp80_8.txt";
		public string File_Template_9="tp80_9.txt";
		//---------------------------------------------------------------
		//	Constructor
		//---------------------------------------------------------------
		public BatchLayerData (Batch80 a1)
		{
			a=a1;
		}

		/// <summary>
		/// Set User Detail Parameters
		/// </summary>
		//---------------------------------------------------------------
		//						setTranaAppletParameters
		//---------------------------------------------------------------
		public void setTranaAppletParameters(TranaAppletParameters tranAppletPara1)
		{
			// Stores the reference only. BatchLayerLow.setCurrentParameters writes into this
			// object, so it must be set before that call.
			tranAppletPara=tranAppletPara1;
		}

		/// <summary>
		/// Get User Detail Parameters
		/// </summary>
		//---------------------------------------------------------------
		//						getTranaAppletParameters
		//---------------------------------------------------------------
		public TranaAppletParameters getTranaAppletParameters()
		{
			return tranAppletPara;
		}
		

		//
		//	Get file name
		//
		// --------------------------------------------------------------
		internal string getParameterFile(int iB_file)
		{
			string sResult="";

			// Slot numbers outside 0 to 9, including negatives and the example range of 100 and
			// up, fall back to slot 0. For example, getParameterFile(12) returns
			// File_Parameters_0, which is abm80_0.txt by default.
			if (iB_file==0) sResult=File_Parameters_0;
			else if (iB_file==1) sResult=File_Parameters_1;
			else if (iB_file==2) sResult=File_Parameters_2;
			else if (iB_file==3) sResult=File_Parameters_3;
			else if (iB_file==4) sResult=File_Parameters_4;
			else if (iB_file==5) sResult=File_Parameters_5;
			else if (iB_file==6) sResult=File_Parameters_6;
			else if (iB_file==7) sResult=File_Parameters_7;
			else if (iB_file==8) sResult=File_Parameters_8;
			else if (iB_file==9) sResult=File_Parameters_9;
			else sResult=File_Parameters_0;

			return sResult;
		}
		//
		//	get
		// --------------------------------------------------------------
		internal string getBioFilterFile(int iB_file)
		{
			string sResult="";

			// Same mapping as getParameterFile, over the BioFilter names: 7 gives bf80_7.txt, and
			// -1 gives bf80_0.txt.
			if (iB_file==0) sResult=File_BioFilter_0;
			else if (iB_file==1) sResult=File_BioFilter_1;
			else if (iB_file==2) sResult=File_BioFilter_2;
			else if (iB_file==3) sResult=File_BioFilter_3;
			else if (iB_file==4) sResult=File_BioFilter_4;
			else if (iB_file==5) sResult=File_BioFilter_5;
			else if (iB_file==6) sResult=File_BioFilter_6;
			else if (iB_file==7) sResult=File_BioFilter_7;
			else if (iB_file==8) sResult=File_BioFilter_8;
			else if (iB_file==9) sResult=File_BioFilter_9;
			else sResult=File_BioFilter_0;

			return sResult;
		}
		//
		//	get
		// --------------------------------------------------------------
		//
		internal string getNeuralFilterFile(int iB_file)
		{
			string sResult="";

			// Same fallback rule: any number other than 0 to 9 selects File_NeuralFilter_0.
			if (iB_file==0) sResult=File_NeuralFilter_0;
			else if (iB_file==1) sResult=File_NeuralFilter_1;
			else if (iB_file==2) sResult=File_NeuralFilter_2;
			else if (iB_file==3) sResult=File_NeuralFilter_3;
			else if (iB_file==4) sResult=File_NeuralFilter_4;
			else if (iB_file==5) sResult=File_NeuralFilter_5;
			else if (iB_file==6) sResult=File_NeuralFilter_6;
			else if (iB_file==7) sResult=File_NeuralFilter_7;
			else if (iB_file==8) sResult=File_NeuralFilter_8;
			else if (iB_file==9) sResult=File_NeuralFilter_9;
			else sResult=File_NeuralFilter_0;

			return sResult;
		}
		//
		//	get
		// --------------------------------------------------------------
		internal string getTemplateFile(int iB_file)
		{
			string sResult="";

			// Same fallback rule: any number other than 0 to 9 selects File_Template_0.
			if (iB_file==0) sResult=File_Template_0;
			else if (iB_file==1) sResult=File_Template_1;
			else if (iB_file==2) sResult=File_Template_2;
			else if (iB_file==3) sResult=File_Template_3;
			else if (iB_file==4) sResult=File_Template_4;
			else if (iB_file==5) sResult=File_Template_5;
			else if (iB_file==6) sResult=File_Template_6;
			else if (iB_file==7) sResult=File_Template_7;
			else if (iB_file==8) sResult=File_Template_8;
			else if (iB_file==9) sResult=File_Template_9;
			else sResult=File_Template_0;

			return sResult;
		}

		//	Open a File				
		//-------------------------------------------------------------------------
		public void Com_openFile(string s)
		{
			// Uses the file helper reached through a.abmblayer, not this instance's abmbilFile
			// field. The bool result is discarded, so a failure shows only as the message that
			// helper prints.
			a.abmblayer.abmbilFile.openFile(s);
		}

		//	Notes (virtual para)
		//-------------------------------------------------------------------------
		public void Com_notes(string sFileNote)
		{
			// A notes file is opened in exactly the same way as any other file.
			Com_openFile(sFileNote);
		}

		//
		//	Append a string
		//
		// --------------------------------------------------------------
		internal void appendText(string s)
		{
			// All three text methods forward to a.h70, so output from this layer shares one text
			// area with the owning object.
			a.h70.appendText(s);
		}
		internal void setText(string s)
		{
			a.h70.setText(s);
		}
		internal string getText()
		{
			return a.h70.getText();
		}
	}	//	end of class BatchLayerData
}	//	end of namespace
