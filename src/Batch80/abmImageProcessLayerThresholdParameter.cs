namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// for image processing layer
	/// </summary>
	internal class abmImageProcessLayerThresholdParameter
	{
		private const int Code=74198;
		//	Internal Data
		//-------------------------------------------------------------------------
		private int iCode;										//	code
		public int r1,r2,r3;	//	range of R, in 0-255
		public int g1,g2,g3;	//	range of G, in 0-255
		public int b1,b2,b3;	//	range of B, in 0-255

		//	Constructor
		//-------------------------------------------------------------------------
		public abmImageProcessLayerThresholdParameter (int i)
		{
			// The code passed in is stored, but check() and the range fields do not use it.
			iCode=i;
		}

		public void set(int r10,int r20,int r30,int g10,int g20,int g30,int b10,int b20,int b30)
		{
			r1=r10;r2=r20;r3=r30;g1=g10;g2=g20;g3=g30;
			b1=b10;b2=b20;b3=b30;
			check();
		}

		private void check()
		{
			// Lower bounds are clamped to 0..254 and upper bounds to 1..255. The code does not
			// require a lower bound to stay below its upper bound.
			if (r1<0) r1=0;if (r1>254) r1=254;
			if (g1<0) g1=0;if (g1>254) g1=254;
			if (b1<0) b1=0;if (b1>254) b1=254;

			if (r2<1) r2=1;if (r2>255) r2=255;
			if (g2<1) g2=1;if (g2>255) g2=255;
			if (b2<1) b2=1;if (b2>255) b2=255;

			// Any third value outside 0..2 becomes 2. For example, both -1 and 7 become 2.
			if (r3<0) r3=2;if (r3>2) r3=2;
			if (g3<0) g3=2;if (g3>2) g3=2;
			if (b3<0) b3=2;if (b3>2) b3=2;

		}
	}
}
