/*
 * Moves the text of batch scripts, BioFilter data, neural filter data and templates between files
 * in the software directory and the batch layer. For loads, slot numbers 0 to 9 resolve through
 * the batch layer's file names, while numbers of 100 and up resolve to files under an example
 * folder. Script text goes straight into the layer's text. BioFilter, neural filter and template
 * text is kept in the sw, asw and tp fields, and a status flag is set. Saves only overwrite files
 * that already exist, and a missing file is reported through the layer's appendText and answered
 * with false.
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
using System.Text;
using Peldador.TransApplet80.TransAppletParameters;



namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// Summary description for BatchLayerOpen.
	/// </summary>
	internal class BatchLayerOpen
	{
		/// <summary>
		/// Back reference used for file names, the software directory, the file helper and message
		/// output.
		/// </summary>
		private BatchLayer abmb;	//	the batch virtual layer

		//
		//	internal data
		// --------------------------------------------------------------
		private bool canPrint;

		//
		//	class loader
		// --------------------------------------------------------------
		internal bool swStatus;
		internal bool sw2Status;
		internal bool aswStatus;
		internal bool asw2Status;
		private bool tpStatus;

		/// <summary>
		/// Text read by the loads: sw from a BioFilter file, asw from a neural filter file, tp from
		/// a template or from a1.txt. Each load replaces the previous text and sets the matching
		/// status flag to true.
		/// </summary>
		internal string sw="";
		internal string sw2="";
		internal string asw="";
		internal string asw2="";
		/// <summary>
		/// tp is shared by template loads and a1.txt loads, so the two save methods below copy one
		/// file into the other through this field.
		/// </summary>
		private string tp="";

		//
		//	constructor
		// --------------------------------------------------------------
		public BatchLayerOpen(BatchLayer abmb1)
		{
			abmb=abmb1;
		}

		//
		//	Save in files in software directory
		//
		// --------------------------------------------------------------
		internal bool Com_recSave(int iB_file)
		{
			//	create content
			string sOutput=abmb.getText();

			// Expands each \n to CR LF before writing, so "a\nb" is saved as a, CR, LF, b.
			sOutput=getTextFileString(sOutput);

			//	get file name
			string sFile="";
			sFile=abmb.getParameterFile(iB_file);
			// Plain concatenation, so softwareDir must already end with a directory separator.
			// Otherwise the file name is glued onto the last folder name.
			sFile=abmb.a.softwareDir+sFile;

			// Only existing files are overwritten. A missing slot file is reported, and no file is
			// created.
			if (!File.Exists(sFile))
			{
				abmb.appendText("Cannot find file: "+sFile+"!\n");
				return false;
			}

			// The helper prints its own message and returns false if writing fails.
			return abmb.abmbilFile.save(sFile,sOutput);
		}
		//	
		//	        Com_recSaveSW
		//
		//	Input:	none
		//
		//  Output:	Write soft ware file in software diretory
		//
		//-------------------------------------------------------------------------
		internal bool Com_recSaveSW(int iB_file)
		{
			string sOutput;
			//	create content
			sOutput=abmb.abmbsw.getSWText();
			// The BioFilter's trained state is serialized by BatchLayerSW and converted to CR LF
			// line ends.
			sOutput=getTextFileString(sOutput);

			//	get file name
			string sFile="";
			
			sFile=abmb.getBioFilterFile(iB_file);
			sFile=abmb.a.softwareDir+sFile;

			if (!File.Exists(sFile))
			{
				abmb.appendText("Cannot find file: "+sFile+"!\n");
				return false;
			}

			return abmb.abmbilFile.save(sFile,sOutput);
		}
		//
		//	ComR_SaveASW
		//
		//	Input:	none
		//  Output:	Write neural software file in software directory
		//
		//-------------------------------------------------------------------------
		internal bool Com_recSaveASW(int iB_file)
		{
			string sOutput;
			//	create content
			sOutput=abmb.abmbsw.getASWText();
			// getASWText returns null when a trained neural filter yields no parameter arrays. The
			// save stops here, so no file is touched.
			if (sOutput==null)
			{
				abmb.appendText("Neural Filter Save Fails!\n");
				return false;
			}
			else
				sOutput=getTextFileString(sOutput);

			//	get file name
			string sFile="";
			sFile=abmb.getNeuralFilterFile(iB_file);
			sFile=abmb.a.softwareDir+sFile;

			if (!File.Exists(sFile))
			{
				abmb.appendText("Cannot find file: "+sFile+"!\n");
				return false;
			}

			return abmb.abmbilFile.save(sFile,sOutput);
		}

		//
		//	Change \n to \r\n
		//
		// --------------------------------------------------------------
		internal string getTextFileString(string s)
		{
			// Walks the string once. Every character other than \n is copied unchanged, so an
			// existing \r\n becomes \r\r\n. A null string throws at s.Length.
			StringBuilder sBuffer=new StringBuilder();
			for (int i=0;i<s.Length;i++)
			{
				if (s[i]!='\n')
				{
					sBuffer.Append(s[i]);
				}
				else
				{
					sBuffer.Append((char)13);
					sBuffer.Append((char)10);
				}
			}

			return sBuffer.ToString();
		}



		//	
		//	
		//
		//	Input:	none
		//
		//  Output:	Write template file in software diretory
		//
		//-------------------------------------------------------------------------
		internal bool Com_recSaveTemplate(int iB_file)
		{
			bool bResult;
			// Reads a1.txt into tp first, then writes that text to the template slot file. The
			// slot number only picks the target, because Com_recLoadA1 ignores it. No line-end
			// conversion is applied here.
			bResult =Com_recLoadA1(iB_file);
			if(!bResult)return false;

			//	create content
			string sOutput=tp;

			//	get file name
			string sFile="";
			sFile=abmb.getTemplateFile(iB_file);
			sFile=abmb.a.softwareDir+sFile;

			if (!File.Exists(sFile))
			{
				abmb.appendText("Cannot find file: "+sFile+"\n");
				return false;
			}

			bResult =abmb.abmbilFile.save(sFile,sOutput);
			// Drops the copied text once it has been written.
			tp=null;

			return bResult;
		}

		//	
		//	
		//
		//	Input:	none
		//
		//  Output:	Write a1 file in software diretory
		//
		//-------------------------------------------------------------------------
		private bool Com_recSaveA1_old(int iB_file)
		{
			return true;
		}
		internal bool Com_recSaveA1(int iB_file)
		{
			bool bResult;

			// The reverse copy: loads the slot's template into tp (from the example folder for 100
			// and up), then overwrites a1.txt with it.
			bResult =Com_recLoadTemplate(iB_file);
			if (!bResult) return false;

			//	create content
			string sOutput=tp;

			//	get file name
			string sFile=abmb.a.softwareDir+"a1.txt";

			if (!File.Exists(sFile))
			{
				abmb.appendText("Cannot find file\n");
				return false;
			}


			bResult =abmb.abmbilFile.save(sFile,sOutput);
			tp=null;

			return bResult;
		}

		
		//
		//	Load abm from Data
		//
		//	Input:	iB_file -->	0,..,9->parameter files, 
		//						>=100 -> example data
		//  Output:	none
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoad(int iB_file)
		{
			// Numbers of 100 and up bypass the slot table; for example, 105 reads
			// example\abm70_105.txt. Numbers 10 to 99 and negative numbers fall back to slot 0
			// inside getParameterFile.
			if (iB_file>=100) //	>=100 -> examples data
				return Com_recLoadEx(iB_file);

			string sFileName="";

			sFileName=abmb.getParameterFile(iB_file);		
			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return false;
			}

			// Replaces the whole layer text with the file content.
			abmb.setText(readToEnd(sFileName));
			
			return true;
		}

		//
		//	loadSW
		//
		//	Input: iB_file
		//
		//  Output: none
		//
		// --------------------------------------------------------------
		public bool Com_recLoadSW(int iB_file)
		{
			if (iB_file>=100) //	>=100 -> examples data
				return Com_recLoadSWEx(iB_file);
			
			string sFileName="";

			sFileName=abmb.getBioFilterFile(iB_file);		
			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return false;
			}

			// The text is stored without parsing, and the flag records that sw holds loaded data.
			sw=readToEnd(sFileName);
			swStatus=true;

			abmb.appendText("BioFilter opened!\n");

			return true;
		}

		//	
		//	LoadASW
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadASW(int iB_file)
		{
			if (iB_file>=100) //	>=100 -> examples data
				return Com_recLoadASWEx(iB_file);
			
			string sFileName="";

			sFileName=abmb.getNeuralFilterFile(iB_file);		
			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return false;
			}

			// Like the BioFilter load, but it fills asw and aswStatus.
			asw=readToEnd(sFileName);
			aswStatus=true;

			abmb.appendText("Neural Filter opened!\n");

			return true;
		}
		//	
		//	LoadA1
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadA1(int iB_file)
		{

			string sFileName="";

			// Ignores iB_file and always reads the single a1.txt.
			sFileName=abmb.a.softwareDir+"a1.txt";

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file!\n");
				return false;
			}

			tp=readToEnd(sFileName);
			tpStatus=true;
			return true;
		}

		//
		//	LoadTemplate
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadTemplate(int iB_file)
		{
			if (iB_file>=100) //	>=100 -> examples data
				return Com_recLoadTemplateEx(iB_file);
			

			string sFileName="";

			sFileName=abmb.getTemplateFile(iB_file);
			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return false;
			}

			// Overwrites any text already held in tp, including text loaded from a1.txt.
			tp=readToEnd(sFileName);
			tpStatus=true;
			return true;
		}

		//	
		//	Load example parameters
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadEx(int iB_file)
		{
			// Example files use the 70 naming, not the 80 names of the slot table. iB_file is
			// inserted as is, so 100 gives example\abm70_100.txt.
			string sFileName="example\\abm70_"+iB_file+".txt";

			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return false;
			}

			abmb.setText(readToEnd(sFileName));
			
			return true;
		}
		
		//
		//	Load example BioFilter
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadSWEx(int iB_file)
		{
			// BioFilter example: 101 gives example\bf70_101.txt.
			string sFileName="example\\bf70_"+iB_file+".txt";

			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file!\n");
				return false;
			}

			sw=readToEnd(sFileName);
			swStatus=true;

			abmb.appendText("BioFilter opened!\n");

			return true;
		}

		//
		//	Load example Neural Filter
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadASWEx(int iB_file)
		{
			// Neural filter example: 101 gives example\nf70_101.txt.
			string sFileName="example\\nf70_"+iB_file+".txt";

			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"!\n");
				return false;
			}

			asw=readToEnd(sFileName);
			aswStatus=true;

			abmb.appendText("Neural Filter opened!\n");

			return true;
		}
		//	
		//	Load example template
		//
		//-------------------------------------------------------------------------
		public bool Com_recLoadTemplateEx(int iB_file)
		{

			// Template example: 101 gives example\tp70_101.txt, stored in tp.
			string sFileName="example\\tp70_"+iB_file+".txt";

			sFileName=abmb.a.softwareDir+sFileName;

			if (!File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return false;
			}

			tp=readToEnd(sFileName);
			tpStatus=true;
			return true;
		}

		//
		//	readToEnd
		//
		//	Input: file name
		//  Output: string from file
		//
		// --------------------------------------------------------------
		public string readToEnd(string sFileName)
		{

			// Checks again because this method is public and takes any path. A missing file yields
			// null and a message.
			if (!System.IO.File.Exists(sFileName))
			{
				abmb.appendText("Cannot find file: "+sFileName+"\n");
				return null;
			}

			try
			{
				// The using block disposes the reader even if ReadToEnd throws. Any exception is
				// caught, reported and turned into null.
				using (StreamReader s=new StreamReader(sFileName))
				{
				string t;

				t=s.ReadToEnd();

				s.Close();
				return t;
				}
			}
			catch
			{
				abmb.appendText("Cannot read from file: "+sFileName+"\n");
				return null;
			}
		}
	}
}
