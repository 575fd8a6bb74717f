/*
 * Serializes the trained state of the BioFilter and the neural filter held by the owning Batch80
 * object into tab-separated text, which BatchLayerOpen writes to the BioFilter and neural filter
 * slot files. Each text starts with the filter's trained flag on its own line, followed by sizes
 * and then rows of tab-terminated integers.
 */
using Peldador.TransApplet80.MatchingEngineTrainingBF80;
using System.Text;
using Peldador.TransApplet80.Batch80;

namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// Summary description for BatchLayerSW.
	/// </summary>
	internal class BatchLayerSW
	{
		private bool canPrint;
		private BatchLayer abmb;


		//
		//	Constructor
		//
		// --------------------------------------------------------------
		public BatchLayerSW(BatchLayer abmb1)
		{
			this.abmb=abmb1;
		}

		//
		//	get			
		//
		// --------------------------------------------------------------
		internal string getSWText()
		{
			int j;

			abmBioLayerBioDataSW xData=abmb.a.bf70.getBT().getAbmbilsw();

			StringBuilder sBuffer=new StringBuilder();
			sBuffer.Append(""+abmb.a.bf70.isTrained()+"\n");

			// Layout: the trained flag, then M, then one row each for radius, relativeRadius and
			// type, each row M values long. With M=2 and radii 5 and 7, the third line reads
			// "5\t7\t".
			sBuffer.Append(""+xData.M+"\n");
			for(int i=0;i<xData.M;i++)
			{
				j=xData.radius[i];
				sBuffer.Append(""+j+"\t");
			}
			sBuffer.Append("\n");
			for(int i=0;i<xData.M;i++)
			{
				j=xData.relativeRadius[i];
				sBuffer.Append(""+j+"\t");
			}
			sBuffer.Append("\n");
			for(int i=0;i<xData.M;i++)
			{
				j=xData.type[i];
				sBuffer.Append(""+j+"\t");
			}
			sBuffer.Append("\n");

			if(canPrint)abmb.appendText(sBuffer.ToString());


			return sBuffer.ToString();
		}
		//
		//	get
		//
		// --------------------------------------------------------------
		internal string getSW2Text()
		{
			return null;
		}

		//
		//	get			
		//
		// --------------------------------------------------------------
		internal string getASWText()
		{
			StringBuilder sBuffer= new StringBuilder();
			sBuffer.Append(""+abmb.a.nf70.isTrained()+"\n");
			// An untrained filter gives only "False\n" and no arrays, and that is still a valid
			// save.
			if (!abmb.a.nf70.isTrained())
				return sBuffer.ToString();

			int[][] data1=abmb.a.nf70.getParameterData1();
			int[][] data2=abmb.a.nf70.getParameterData2();

			if (data1==null)
			{
				abmb.appendText("Obtaining Training Data Fails!\n");
				return null;
			}
			if (data2==null)
			{
				abmb.appendText("Obtaining Training Data Fails!\n");
				return null;
			}

			// The first count is twice data1's row count, because each row i is written as a pair
			// of lines from data1[i] and data2[i]. The second count is data1[0].Length. This
			// requires data1 to have at least one row, and each data2 row to be at least as long
			// as the matching data1 row.
			sBuffer.Append(""+data1.Length*2+"\n");		// total number of neural units:2T
			sBuffer.Append(""+data1[0].Length+"\n");	// total number of neural number:F
			for (int i=0;i<data1.Length;i++)
			{
				for (int j=0;j<data1[i].Length;j++)
				{
					sBuffer.Append(""+data1[i][j]+"\t");
				}
				sBuffer.Append("\n");
				for (int j=0;j<data1[i].Length;j++)
				{
					sBuffer.Append(""+data2[i][j]+"\t");
				}
				sBuffer.Append("\n");
			}



			if(canPrint)abmb.appendText(sBuffer.ToString());

			return sBuffer.ToString();
		}
		//
		//	get
		//
		// --------------------------------------------------------------
		internal string getASW2Text()
		{
			return null;
		}
	}
}
