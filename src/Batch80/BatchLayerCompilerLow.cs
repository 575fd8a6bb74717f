namespace Peldador.TransApplet80.Batch80
{
	/// <summary>
	/// Hand-written tokenizer over the batch text, one token per nextToken call.
	/// </summary>
	internal class BatchLayerCompilerLow
	{
		private bool canPrint=false;
		//	Internal Data
		//-------------------------------------------------------------------------
		private BatchLayer abmb;	//	the batch virtual layer

		private string sAll;				//	entire text of script
		public string sNext;				//	next token
		public bool isString;				//	true for next token as string
		public int iBatch;					//	current pos of sAll
		private int iBatchLimit;			//	limit of iBatch
		private char[] ca;					//	token buffer

		//
		//	Constructor
		//
		//	Internal Use only	
		// --------------------------------------------------------------
		public BatchLayerCompilerLow(BatchLayer abmb1, string s)
		{
			abmb=abmb1;
			init(s);
		}

		//
		//	init
		//
		//	Input: string
		//
		// --------------------------------------------------------------
		public void init(string s)
		{
			sAll=s;
			iBatchLimit=sAll.Length;
			iBatch=0;
			// The buffer is as long as the whole text, so no token can overrun it.
			ca=new char[iBatchLimit];
		}

		//
		//	nextToken
		//
		//	Input: NONE
		//  Retun: true if sNext is valid token,false if fail or all processed
		//
		// --------------------------------------------------------------
		public bool nextToken()
		{
			// States: 0 skips space, tab, CR, LF and '='; 1 collects digits; 4 collects text up to
			// CR, LF, tab or '='; 3 returns the token; 2 ends on any other first character. A
			// space does not end a state 4 token, so a prompt and its value need '=', a tab or a
			// newline between them.
			int iState=0;
			int c=0;
			int iToken=0;

			bool tContinue=true;

			// The loop keeps going past the end while a token is open, so the last token is still
			// finished.
			while (tContinue && (iBatch<iBatchLimit || iState!=0))
			{
				switch(iState)
				{
					case 0:
						c=sAll[iBatch];
						if (canPrint) appendText("state 0: "+iBatch+"  "+(char)c+"\n");
						iBatch++;
						if (c==' ' || c=='\n' || c=='\r' || c=='\t' || c=='=')
							iState=0;
							//	nothing for ' ' or '=' or enter
						else if (c>=48 && c<=57)			//	'0'--'9'
						{
							if (isString)
								iState=4;
							else
								iState=1;
						}
						else if (c>=97 && c<=122)			//	'a'--'z'
							iState=4;
						else if (c>=65 && c<=90)
							iState=4;
						else if (c=='[' || c==']' || c=='.' )
							iState=4;
						else
							iState=2;
						break;
					case 1:
						ca[iToken]=(char)c;
						iToken++;
				
						// Past the end a newline is read, which ends the token.
						c=iBatch<iBatchLimit ? sAll[iBatch] : '\n';
						if (canPrint) appendText("state 1: "+iBatch+"  "+(char)c+"\n");
						iBatch++;
	
						if (c>=48 && c<=57)			//	'0'--'9'
							iState=1;
						else
							iState=3;
						break;
					case 2:
						if (canPrint) appendText("Data Error: Integer or file expected!\n");
						tContinue=false;
						break;
					case 3:
						if (canPrint) appendText("state 3: \n");

						// Steps back over the character that ended the token so the next call
						// rescans it: "code=1001" yields "code", then '=' is skipped and "1001"
						// follows.
						iBatch--;
						sNext=new string(ca,0,iToken);
						if (canPrint) appendText(sNext);
						return true;
					case 4:
						if (canPrint) appendText("state 4: \n");
						ca[iToken]=(char)c;
						iToken++;

						c=iBatch<iBatchLimit ? sAll[iBatch] : '\n';
						if (canPrint) appendText("state 1: "+iBatch+"  "+(char)c+"\n");
						iBatch++;

						if (c=='\n' || c=='\r' || c=='\t' || c=='=')
							iState=3;
						else
							iState=4;

						break;

				}	//	end of switch

			} //	end of while
			return false;
		}

		private void appendText(string s)
		{
			abmb.a.h70.appendText(s);
		}
		private void setText(string s)
		{
			abmb.a.h70.setText(s);
		}


	}	//	end of class BatchLayerCompilerLow
}	//	end of namespace
