/*
 * Validates batch text typed into a window and loads its values into the settings arrays held by
 * abmb.abmta. check runs init, which captures and trims the text and builds a fresh
 * BatchLayerCompilerLow tokenizer, and then runs test, which walks a fixed sequence of sections.
 * Each section parser pulls tokens through matchNext, integerNext or stringNext. Those readers
 * leave their result in currentStringToken or currentIntToken, and the caller copies it into the
 * matching value array. Progress and error messages are echoed through abmb's text methods, and
 * the first failing section stops the whole check.
 */
using System;
	using System.IO;
	
namespace Peldador.TransApplet80.Batch80 {
class BatchLayerCompiler
	{
	    
		/// <summary>
		/// Owner layer that supplies the source text, the output methods and the prompt and value
		/// arrays filled by the section parsers.
		/// </summary>
		internal BatchLayer abmb;
	    
		internal bool canPrint=false;
	    
		/// <summary>
		/// Last token accepted by matchNext or stringNext; the section parsers read it right after
		/// a successful call.
		/// </summary>
		internal string currentStringToken;
	    
		/// <summary>
		/// Last integer produced by integerNext, valid only when that call returned true.
		/// </summary>
		internal int currentIntToken;
	    
		public BatchLayerCompiler(BatchLayer abmb1)
		    {
		        abmb=abmb1;
		    }				
	
		/// <summary>
		/// Returns false with a hint when there is no text to compile; otherwise the result is
		/// whether every section parsed. Values stored before a failing section stay in the abmta
		/// arrays.
		/// </summary>
		internal bool check()
			{
				bool yes=init();
				if(!yes)
				{
					appendText("Please enter batch code to the text window!\n");
					return false;
				}
				
				yes=test();
				return yes;
			}
			
	    
		/// <summary>
		/// Trimmed batch source captured by init; the tokenizer is built from this copy.
		/// </summary>
		internal string sAll;
	    
		internal BatchLayerCompilerLow compiler;
	
		/// <summary>
		/// The text is read into sAll before setText clears the output, so the tokenizer works on
		/// the captured copy. A null text, or one that is empty after Trim (for example "  \n"),
		/// returns false without creating a compiler. Tokenizing starts in non-string mode with
		/// iBatch set to 0.
		/// </summary>
		bool init()
			{
				
				sAll=abmb.a.h70.getText();
				if(sAll==null) return false;
				sAll=sAll.Trim();
				if(sAll.Equals("")) return false;			    
				
				setText("");
				
				compiler=new BatchLayerCompilerLow(abmb, sAll);

				compiler.isString=false;
				compiler.iBatch=0;
				
				return true;
			}
	
		/// <summary>
		/// Like every section parser, it expects element 0 of the prompt array as the section
		/// keyword. For each later index a, it then expects the keyword prompt[a] followed by an
		/// integer, which is stored in headerValue[a]. Index 0 of the value array is never written.
		/// The keyword is echoed even when the match fails, so the output then shows "Expecting X"
		/// followed by X.
		/// </summary>
		bool testHeader()
			{
				bool b;
				
				b=matchNext(abmb.abmta.headerPrompt[0]);
				appendText(abmb.abmta.headerPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.headerPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.headerPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.headerValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}
				
				return true;				
			}
	
		/// <summary>
		/// String mode is turned on for this single nextToken call. It is switched off before the
		/// result is checked, so later reads return to normal tokenizing even when this call fails.
		/// </summary>
		bool stringNext()
			{
			    bool b;
			    compiler.isString=true;
			    b=compiler.nextToken();
			    compiler.isString=false;
			    if(!b)
			    {
			        appendText("Batch File Error: cannot get a token!\n");
			        return false;
			    }
			        
			    currentStringToken=compiler.sNext;
			    return true;
			}
	
		/// <summary>
		/// Int32.Parse is given the raw token. Any exception, whether a non-numeric token like
		/// "abc" or an overflow like "3000000000", is reported as "Enter an integer, not …" and
		/// returns false, and currentIntToken keeps its previous value.
		/// </summary>
		bool integerNext()
			{
			    bool b;
			    b=compiler.nextToken();
			    if(!b)
			    {
			        appendText("Batch File Error: cannot get a token!\n");
			        return false;
			    }
			        
			    string s=compiler.sNext;
			    int n=0;
			    try {
			        n=Int32.Parse(s);
			    }
			        catch(Exception)
			        {
			            appendText("Enter an integer, not "+s+"\n");
			            return false;
			        }
			    
			    currentIntToken=n;
			    return true;
			}
	
		/// <summary>
		/// The comparison uses String.Equals, which is ordinal and case-sensitive, so "Header" does
		/// not match "header". On success currentStringToken equals the expected prompt, and the
		/// integer sections use that when echoing name=value.
		/// </summary>
		bool matchNext(string s)
			{
			    bool b;
			    
			    b=compiler.nextToken();
			    if(!b)
			    {
			        appendText("Batch File Error: cannot get a token!\n");
			        return false;
			    }
			    
			    string s1=compiler.sNext;
			    if(!s1.Equals(s))
			    {
			        appendText("Expecting "+s+"\n");
			        return false;
			    }
			    
			    currentStringToken=s1;
			    return true;
			}
	
		/// <summary>
		/// The same keyword/value layout as testHeader, but each value is read with stringNext and
		/// stored as text in inputValue.
		/// </summary>
		bool testInput()
			{
				bool b;
				
				b=matchNext(abmb.abmta.inputPrompt[0]);
				appendText(abmb.abmta.inputPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.inputPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.inputPrompt[a]);
					if(!b) return false;
					
					b=stringNext();
					if(!b) return false;
					
					abmb.abmta.inputValue[a]=currentStringToken;
					appendText(abmb.abmta.inputPrompt[a]+"="+currentStringToken+"\n");
				}
				
				return true;				
			}

		/// <summary>
		/// Integer section; stores into imagePreProcValue using the keyword-then-integer pattern of
		/// testHeader.
		/// </summary>
		bool testimagePreProc()
			{
				bool b;
				
				b=matchNext(abmb.abmta.imagePreProcPrompt[0]);
				appendText(abmb.abmta.imagePreProcPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.imagePreProcPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.imagePreProcPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.imagePreProcValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}				
				return true;				
			}

		bool testImageProc()
			{
				bool b;
				
				b=matchNext(abmb.abmta.imageProcPrompt[0]);
				appendText(abmb.abmta.imageProcPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.imageProcPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.imageProcPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.imageProcValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}
				
				return true;				
			}

		bool testReduction()
			{
				bool b;
				
				b=matchNext(abmb.abmta.reductionPrompt[0]);
				appendText(abmb.abmta.reductionPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.reductionPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.reductionPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.reductionValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}
				return true;
			}
			
		bool testsignature()
			{
				bool b;
				
				b=matchNext(abmb.abmta.signaturePrompt[0]);
				appendText(abmb.abmta.signaturePrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.signaturePrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.signaturePrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.signatureValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}

				return true;				
			}

		bool testunsupervised()
			{
				bool b;
				
				b=matchNext(abmb.abmta.unsupervisedPrompt[0]);
				appendText(abmb.abmta.unsupervisedPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.unsupervisedPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.unsupervisedPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.unsupervisedValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}

				return true;				
			}

		/// <summary>
		/// Parses two consecutive sections: the bioFilter block, then the neuralFilter block. Both
		/// use the keyword-then-integer pattern, and a failure in either returns false.
		/// </summary>
		bool testBioFilter()
			{
				bool b;
				
				b=matchNext(abmb.abmta.bioFilterPrompt[0]);
				appendText(abmb.abmta.bioFilterPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.bioFilterPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.bioFilterPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.bioFilterValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}

				b=matchNext(abmb.abmta.neuralFilterPrompt[0]);
				appendText(abmb.abmta.neuralFilterPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.neuralFilterPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.neuralFilterPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.neuralFilterValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}

				return true;				
			}

		bool testNeuralNet()
			{
				bool b;
				
				b=matchNext(abmb.abmta.neuralNetPrompt[0]);
				appendText(abmb.abmta.neuralNetPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.neuralNetPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.neuralNetPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.neuralNetValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}

				return true;				
			}

		bool testsmallSegment()
			{
				bool b;
				
				b=matchNext(abmb.abmta.smallSegmentPrompt[0]);
				appendText(abmb.abmta.smallSegmentPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.smallSegmentPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.smallSegmentPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.smallSegmentValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}
				return true;				
			}
			
		bool testadditionalInt()
			{
				bool b;
				
				b=matchNext(abmb.abmta.additionalIntPrompt[0]);
				appendText(abmb.abmta.additionalIntPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.additionalIntPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.additionalIntPrompt[a]);
					if(!b) return false;
					
					b=integerNext();
					if(!b) return false;
					
					abmb.abmta.additionalIntValue[a]=currentIntToken;
					appendText(currentStringToken+"="+currentIntToken+"\n");
				}
				return true;				
			}
			
		/// <summary>
		/// Final section; like testInput it reads string values through stringNext and stores them
		/// in additionalStringValue.
		/// </summary>
		bool testadditionalString()
			{
				bool b;
				
				b=matchNext(abmb.abmta.additionalStringPrompt[0]);
				appendText(abmb.abmta.additionalStringPrompt[0]+"\n");
				if(!b) return false;
				
				for(int a=1; a<abmb.abmta.additionalStringPrompt.Length; a++)
				{
					b=matchNext(abmb.abmta.additionalStringPrompt[a]);
					if(!b) return false;
					
					b=stringNext();
					if(!b) return false;
					
					abmb.abmta.additionalStringValue[a]=currentStringToken;
					appendText(abmb.abmta.additionalStringPrompt[a]+"="+currentStringToken+"\n");
				}
				return true;				
			}
	
		/// <summary>
		/// Sections must appear in this exact order, because each parser consumes tokens from the
		/// current tokenizer position. Reordering these calls changes the batch format that is
		/// accepted. The closing message is written only after all twelve parsers succeed.
		/// </summary>
		bool test()
			{
				bool b;
				
				b=testHeader();
				if(!b) return false;
				
				b=testInput();
				if(!b) return false;
				
				b=testimagePreProc();
				if(!b) return false;
				
				b=testImageProc();
				if(!b) return false;
				
				b=testReduction();
				if(!b) return false;
				
				b=testsignature();
				if(!b) return false;
				
				b=testunsupervised();
				if(!b) return false;

				b=testBioFilter();
				if(!b) return false;

				b=testNeuralNet();
				if(!b) return false;
					
				b=testsmallSegment();
				if(!b) return false;
				
				b=testadditionalInt();
				if(!b) return false;
				
				b=testadditionalString();
				if(!b) return false;
				
				abmb.appendText("Batch Test ends!\n");
				return true;
			}
	
		/// <summary>
		/// Output goes through abmb rather than being stored here, so messages land wherever the
		/// owner layer shows them.
		/// </summary>
		void setText(string s)
			{
				abmb.setText(s);
			}
	
		void appendText(string s)
			{
				abmb.appendText(s);
			}
	}
}
