using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using Peldador.TransApplet80.Helper80;

namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// abmBioLayerBioFile.
	/// </summary>
	internal class abmBioLayerBioFile
	{
		/// <summary>
		/// Each method here reports a failure to this message window and returns false, so no IO
		/// exception reaches the caller.
		/// </summary>
		MessageWindow msg;


		//	Constructor
		//-------------------------------------------------------------------------
		public abmBioLayerBioFile(RichTextBox dis)
		{
			msg=new MessageWindow(dis);
		}

		//
		//	save
		//
		//	Input:  i1:radius
		//			i2:number of neurons
		//			sb: the weight data
		//
		//  Output: true if it's done
		//
		// --------------------------------------------------------------
		public bool save(string s,int i1,int i2,StringBuilder sb)
		{
			StreamWriter	output;
			char cReturn;
			string sFormat;

			try
			{
				output = new StreamWriter(s,false); // overwrite

				// Both header lines end in CR LF whatever the platform writes.
				cReturn=(char)13;
				sFormat="";
				sFormat+=i1+""+cReturn+"\n";
				// The second header line holds i2 plus 2, not i2, so 5 neurons write "7".
				sFormat+=(i2+2)+""+cReturn+"\n";

				output.Write(sFormat+sb.ToString());
				output.Close();
			}
			catch
			{
				appendText("Cannot write to file: "+s+"\n");
				return false;
			}


			return true;
		}

		public bool save(string sFile,string sOutput)
		{
			try
			{
				StreamWriter	output;

				output = new StreamWriter(sFile,false);		// overwrite
				output.Write(sOutput);

				output.Close();
			}
			catch
			{
				appendText("Cannot write to file: "+sFile+"\n");
				return false;
			}

			return true;
		}

		//
		//	Open a File				
		//
		//	Input:	sFileName
		//  Return: true if file is opened successfully
		//  
		// --------------------------------------------------------------
		public bool openFile(string s)
		{

			try
			{
				// This opens the path with the program the shell links to it. A missing file
				// throws, and the method gives false.
				System.Diagnostics.Process.Start(s);
			}
			catch
			{
				appendText("Open file fails!\n ");
				return false;
			}

			return true;
		}

		//	setup file
		//
		//	Input:	fileinput1 <- the path the file
		//  Output: input <- a file open to read in
		//
		//-------------------------------------------------------------------------
		public bool setup(ref StreamReader input, String sFileName)
		{

			try
			{
				// On success the caller owns the reader and should hand it to cleanup. On failure
				// input is left as it was passed in.
				FileInfo f	= new FileInfo(sFileName);
				input 		= f.OpenText();
			}
			catch
			{
				appendText("Cannot Open File: "+sFileName+"\n");
				return false;
			}

			return true;
		}

		//	Close File and flush buffers
		//
		//	Input:	input <- a file open to read in
		//
		//-------------------------------------------------------------------------
		public bool cleanup(StreamReader input)
		{
			try
			{
				// A null reader throws here, and the method gives false.
				input.Close();
			}
			catch
			{
				appendText("File not closed properly\n");
				return false;
			}
			return true;
		}

		//
		//	for class itself
		// --------------------------------------------------------------
		private void appendText(string s)
		{
			msg.appendText(s);
		}
	}
}
