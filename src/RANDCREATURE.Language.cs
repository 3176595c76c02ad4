/*
 * Builds a random language for one creature and writes its translation table through DFLC.
 * LangCreate resets the shared sound lists and counters and reads the word list and symbol groups
 * from two text files. It crafts 16 sample words and passes each to Splitword, which cuts it into
 * consonant and vowel runs and files them into the start, middle and end lists (cs, cm, ce, vs,
 * vm, ve). From those lists it draws one three-part affix per symbol, and if too many draws fail
 * it throws away the whole sample and starts again. It then translates every word with WordCrafter
 * and writes the lines in sorted order; CorV must fill the letter classes before Splitword runs.
 */
using System;
using System.Linq;
using KPL.Extensibility;
using KPL.Core.Libraries;


namespace RANDCREATURE
{
	public partial class RANDCREATURE
	{	
        /// <summary>
        /// lang is both the name written in the translation header and one of the sample words,
        /// while lc only appears in status text. Every shared list and counter is reset first, so a
        /// second call for another language starts from nothing.
        /// </summary>
        public void LangCreate(string lang,int lc) {
			
			Symbols.Clear();
			Words.Clear();
			friendlywords.Clear();
			secondwords.Clear();
			Prefix.Clear();
			// FixString holds two lists at indexes 1 and 2: the two-part short form and the
			// three-part full form of each symbol's affix.
			for(int fix = 1; fix<=(2); fix++) {
			((Collections.StringList)FixString.GetValue(fix)).Clear();
			}
			FixCV.Clear();
			totalfails = 0;
			Wordlength.Clear();
			fixes.Clear();
			allprint.Clear();
			for(int n = 1; n<=(4096); n++) {
			((Collections.IntegerList)wordsym.GetValue(n)).Clear();
			}
			cs.Clear();
			cm.Clear();
			ce.Clear();
			vs.Clear();
			vm.Clear();
			ve.Clear();
			addedlist.Clear();
			avglength = 0;
			avgparts = 0;
			reglength = 0;
			regparts = 0;
			ct = 0;
			vowellist.Clear();
			consolist.Clear();
			swaplist.Clear();
			// With repeat true, Splitword stores every run even when it is already listed, so
			// common runs get more entries and are drawn more often.
			repeat = true;
			fails = 0;
			uberfails = 0;
			lengthadd = 0;
			
			// CorV appends to the letter lists, so it must follow their Clear calls above or the
			// letters would be listed twice.
			CorV();
			RuntimeLibrary.Shell.SetWindowTitle("Mivetec's RandCreatures (with LangCreate)                                                                                                                                                                      ");
			
			FileIO.TextInputFile file = new FileIO.TextInputFile();//lang file
			Array fields;
			
			file = FileIO.FileIO.OpenTextFile("language_DWARF.txt");
			// The first five lines are skipped as header text; each later line is split on ':'
			// with field 2 as the word key and field 3 as the second word.
			file.ReadLine();
			file.ReadLine();
			file.ReadLine();
			file.ReadLine();
			file.ReadLine();
			
			while(file.EndOfFile==false) {
			fields = StringLibrary.Strings.Split(file.ReadLine(),":",true);
			// friendly is the key cut down to its part before '_' or a space, or with VERB or ADJ
			// removed; for example a key 'RUN_FAST' gives 'RUN'. Only its length is kept, in
			// Wordlength, and that length sets the order in which words are translated.
			string friendly = (string)fields.GetValue(2);

			if(StringLibrary.Strings.IndexOf((string)fields.GetValue(2),"_",1)!=-1) {
				friendly = (string)StringLibrary.Strings.Split((string)fields.GetValue(2),"_",false).GetValue(1);
			}
			else if(StringLibrary.Strings.IndexOf((string)fields.GetValue(2)," ",1)!=-1) {
				friendly = (string)StringLibrary.Strings.Split((string)fields.GetValue(2)," ",false).GetValue(1);
			}
			else if(StringLibrary.Strings.IndexOf((string)fields.GetValue(2),"VERB",1)!=-1) {
				friendly = StringLibrary.Strings.Replace((string)fields.GetValue(2),"VERB","",true);
			}
			else if(StringLibrary.Strings.IndexOf((string)fields.GetValue(2),"ADJ",1)!=-1) {
				friendly = StringLibrary.Strings.Replace((string)fields.GetValue(2),"ADJ","",true);
			}
			
			Words.Add((string)fields.GetValue(2));
			secondwords.Add((string)fields.GetValue(3));
			friendlywords.Add(friendly);
			Wordlength.Add(StringLibrary.Strings.Length(friendly));
			}
			file.Close();
			// The reference averages are taken from field 3 of each line, not from the keys.
			for(int n = 1; n<=(Words.Count); n++) {
			avglength += StringLibrary.Strings.Length(secondwords.Item(n));
			avgparts += Findparts(secondwords.Item(n));
			}
			friendlywords.Clear();
			// The sums are doubles, so this divides in floating point; an empty word file makes
			// Words.Count zero and leaves both averages NaN.
			reglength = avglength/Words.Count;
			regparts = avgparts/Words.Count;
			avglength = 0;
			avgparts = 0;
			
			int symbolcount = 0;
			string word = "";
			
			// Each '[SYMBOL:' line opens a group numbered from 1 in file order, and each following
			// tab-indented '[S_WORD:' line records that group number against the word's index in
			// Words. Lines without ':' are ignored, and a word listed under several symbols gets
			// several numbers.
			file = FileIO.FileIO.OpenTextFile("language_SYM.txt");
			file.ReadLine();
			file.ReadLine();
			file.ReadLine();
			file.ReadLine();
			
			while(file.EndOfFile==false) {
			word = file.ReadLine();
			if(StringLibrary.Strings.IndexOf(word,":",1)==-1) {
			}
			else {
				fields = StringLibrary.Strings.Split(word,":",false);
				if(string.Equals((string)fields.GetValue(1),"[SYMBOL",System.StringComparison.CurrentCultureIgnoreCase)==true) {
					
					Symbols.Add(StringLibrary.Strings.Replace((string)fields.GetValue(2),"]","",false));
					symbolcount+=1;

				}
				else if(string.Equals((string)fields.GetValue(1),"\t[S_WORD",System.StringComparison.CurrentCultureIgnoreCase)==true) {
					
					((Collections.IntegerList)wordsym.GetValue(Words.IndexOf(StringLibrary.Strings.Replace((string)fields.GetValue(2),"]","",false)))).Add(symbolcount);

				}
			}
			}
			file.Close();
			
			double startParts = avgparts;
			double startLength = avglength;
			bool generated = false;
			// Each attempt may reject up to 10000 affix draws before it is thrown away.
			int rerrors = 10000;
			while(generated==false) {
			generated = true;
			// An attempt rebuilds every per-symbol list from empty, but cs through ve are not
			// cleared, so each retry adds the runs of 16 new sample words to those already stored.
			Prefix.Clear();
			FixCV.Clear();
			string VM = "";
			string CM = "";
			string CS = "";
			((Collections.StringList)FixString.GetValue(1)).Clear();
			((Collections.StringList)FixString.GetValue(2)).Clear();
			fixes.Clear();
			fails = 0;
			avgparts = startParts;
			avglength = startLength;
			// i is the number of sample words: two crafted with argument 5, the language name
			// itself, and i-3 with a random flag and a random second argument from 2 to 8.
			int i = 16;
			
			word = WordCrafterB(true,5);
			DFLC.Write(word+",");
			Splitword(word);
			avgparts += Findparts(word);
			
			word = WordCrafterB(false,5);
			DFLC.Write(word+",");
			Splitword(word);
			avgparts += Findparts(word);

			word = lang;
			DFLC.Write(word+",");
			Splitword(word);
			avgparts += Findparts(word);

			for(int n = 1; n<=((i-3)); n++) {
			word = WordCrafterB(RuntimeLibrary.Shell.ConvertToBoolean(MathLibrary.Math.Random(0,1)),MathLibrary.Math.Random(2,8));
			DFLC.Write(word+",");
			Splitword(word);
			avgparts += Findparts(word);
			}
			DFLC.WriteLine("");
			// These turn the sample totals into ratios against the reference averages; for example
			// 16 words totalling 96 letters against a reglength of 4 give 96/16/4 = 1.5.
			avglength = avglength/i/reglength;
			avgparts = avgparts/i/regparts;
			for(int symbol = 1; symbol<=(Symbols.Count); symbol++) {
			
			RuntimeLibrary.Shell.Status("Language "+RuntimeLibrary.Shell.ConvertToString(lc)+", symbol "+RuntimeLibrary.Shell.ConvertToString(symbol));
			// The symbol becomes a prefix (1) when the roll falls below the number of start runs;
			// for example with cs=10, vs=6, ce=8 and ve=4 the roll from 1 to 28 must be at most
			// 15.
			if(MathLibrary.Math.Random(1,cs.Count+vs.Count+ce.Count+ve.Count)<cs.Count+vs.Count) {
			Prefix.Add(1);
			}
			else {
				Prefix.Add(0);
			}
			bool useConsonant;
			// A prefix starts with a consonant with odds cs/(cs+vs); the suffix test uses a strict
			// <, so a roll equal to ce.Count picks a vowel ending.
			if(Prefix.Item(symbol)==1 && MathLibrary.Math.Random(1,(cs.Count+vs.Count))<=cs.Count) {
				useConsonant = true;
			}
			else {
				// A prefix that misses the consonant roll also lands here, and because the Prefix
				// 0 test fails for it, it becomes a vowel prefix.
				bool endConsonant;
				if(Prefix.Item(symbol)==0 && MathLibrary.Math.Random(1,(ce.Count+ve.Count))<ce.Count) {
					endConsonant = true;
				}
				else {
					endConsonant = false;
				}
				useConsonant = endConsonant;
			}
			
			if(useConsonant==true) {
				
				FixCV.Add("c");
				if(Prefix.Item(symbol)==1) {
					// A consonant prefix is start consonant, middle vowel, middle consonant, and
					// its short form drops the last part. The draw is kept only if that
					// combination is not yet in fixes and each part is under 3 characters,
					// counting any '%' that Splitword appended.
					CS = cs.Item(MathLibrary.Math.Random(1,cs.Count));
					VM = vm.Item(MathLibrary.Math.Random(1,vm.Count));
					CM = cm.Item(MathLibrary.Math.Random(1,cm.Count));
					bool isNew = fixes.IndexOf(CS+VM+CM) == -1;
					bool shortStart = isNew==true && StringLibrary.Strings.Length(CS)<3;
					bool shortMiddle = shortStart==true && StringLibrary.Strings.Length(VM)<3;
					bool fits = shortMiddle==true && StringLibrary.Strings.Length(CM)<3;
					if(fits==true) {
						((Collections.StringList)FixString.GetValue(1)).Add(CS+VM);
						((Collections.StringList)FixString.GetValue(2)).Add(CS+VM+CM);
						fixes.Add(CS+VM+CM);
					}
					else {
						// On a rejected draw the counter steps back so the same symbol is drawn
						// again, and the Prefix and FixCV entries pushed in this pass are removed,
						// so all per-symbol lists stay as long as the symbols handled.
						// RemoveAt(Count) drops the last entry because these lists count from 1.
						symbol--;
						fails+=1;
						FixCV.RemoveAt(FixCV.Count);
						Prefix.RemoveAt(Prefix.Count);
						// Past rerrors failures the symbol loop stops with generated false, and
						// the outer loop builds a new sample from scratch.
						if(fails>rerrors) {
							generated = false;
							break;
						}
					}
				}
				else {
					// A consonant suffix is stored as middle consonant, middle vowel, end
					// consonant, so the end run comes last, and its short form drops the first
					// part.
					CS = ce.Item(MathLibrary.Math.Random(1,ce.Count));
					VM = vm.Item(MathLibrary.Math.Random(1,vm.Count));
					CM = cm.Item(MathLibrary.Math.Random(1,cm.Count));
					bool isNew = fixes.IndexOf(CM+VM+CS) == -1;
					bool shortStart = isNew==true && StringLibrary.Strings.Length(CS)<3;
					bool shortMiddle = shortStart==true && StringLibrary.Strings.Length(VM)<3;
					bool fits = shortMiddle==true && StringLibrary.Strings.Length(CM)<3;
					if(fits==true) {
						((Collections.StringList)FixString.GetValue(1)).Add(VM+CS);
						((Collections.StringList)FixString.GetValue(2)).Add(CM+VM+CS);
						fixes.Add(CM+VM+CS);
					}
					else {
						symbol--;
						fails+=1;
						FixCV.RemoveAt(FixCV.Count);
						Prefix.RemoveAt(Prefix.Count);
						if(fails>rerrors) {
							generated = false;
							break;
						}
					}
				}
			}
			else {

				FixCV.Add("v");
				if(Prefix.Item(symbol)==1) {
					// Vowel affixes reuse the same variables with the roles swapped: a start
					// vowel, a middle consonant, then a middle vowel.
					CS = vs.Item(MathLibrary.Math.Random(1,vs.Count));
					VM = cm.Item(MathLibrary.Math.Random(1,cm.Count));
					CM = vm.Item(MathLibrary.Math.Random(1,vm.Count));
					bool isNew = fixes.IndexOf(CS+VM+CM) == -1;
					bool shortStart = isNew==true && StringLibrary.Strings.Length(CS)<3;
					bool shortMiddle = shortStart==true && StringLibrary.Strings.Length(VM)<3;
					bool fits = shortMiddle==true && StringLibrary.Strings.Length(CM)<3;
					if(fits==true) {
						((Collections.StringList)FixString.GetValue(1)).Add(CS+VM);
						((Collections.StringList)FixString.GetValue(2)).Add(CS+VM+CM);
						fixes.Add(CS+VM+CM);
					}
					else {
						symbol--;
						fails+=1;
						FixCV.RemoveAt(FixCV.Count);
						Prefix.RemoveAt(Prefix.Count);
						if(fails>rerrors) {
							generated = false;
							break;
						}
					}
				}
				else {
					// A vowel suffix is a middle vowel, a middle consonant, then an end vowel from
					// ve.
					CS = ve.Item(MathLibrary.Math.Random(1,ve.Count));
					VM = cm.Item(MathLibrary.Math.Random(1,cm.Count));
					CM = vm.Item(MathLibrary.Math.Random(1,vm.Count));
					bool isNew = fixes.IndexOf(CM+VM+CS) == -1;
					bool shortStart = isNew==true && StringLibrary.Strings.Length(CS)<3;
					bool shortMiddle = shortStart==true && StringLibrary.Strings.Length(VM)<3;
					bool fits = shortMiddle==true && StringLibrary.Strings.Length(CM)<3;
					if(fits==true) {
						((Collections.StringList)FixString.GetValue(1)).Add(VM+CS);
						((Collections.StringList)FixString.GetValue(2)).Add(CM+VM+CS);
						fixes.Add(CM+VM+CS);
					}
					else {
						symbol--;
						fails+=1;
						FixCV.RemoveAt(FixCV.Count);
						Prefix.RemoveAt(Prefix.Count);
						if(fails>rerrors) {
							generated = false;
							break;
						}
					}
				}
			}
			}
			if(generated==false) {
				RuntimeLibrary.Shell.Status("Resetting Language Generator");
				RuntimeLibrary.Shell.Delay(500);
			}
			}
			
			TimerLibrary.Timer ti = new TimerLibrary.Timer();
			ti.Start();
			int wordWriteCount = 0;
			DFLC.WriteLine("[TRANSLATION:"+StringLibrary.Strings.ToUpperCase(lang)+"]");
			// Words are crafted shortest friendly length first, up to 50, and a word whose
			// friendly part is longer than 50 characters gets no line. The lines are sorted
			// afterwards, so this order only sets the sequence of WordCrafter calls.
			for(int length = 1; length<=(50); length++) {
			for(int n = 1; n<=(Words.Count); n++) {
			if(Wordlength.Item(n)==length) {
				wordWriteCount++;
				// Status text is refreshed only once the timer's Elapsed passes 1, and then the
				// timer restarts.
				if(ti.Elapsed>1) {
				
					RuntimeLibrary.Shell.Status("Creature "+RuntimeLibrary.Shell.ConvertToString(Loopx)+", language "+RuntimeLibrary.Shell.ConvertToString(lc)+", word "+RuntimeLibrary.Shell.ConvertToString(wordWriteCount));
					ti.Reset();
				}
				allprint.Add("\t[T_WORD:"+Words.Item(n)+":"+WordCrafter(Words.Item(n),n)+"]");
			}
			}
			}
			// Every line shares the '\t[T_WORD:' prefix, so sorting the whole lines orders them by
			// word key.
			allprint.Sort();
			for(int n = 1; n<=(allprint.Count); n++) {
			DFLC.WriteLine(allprint.Item(n));
			}
			DFLC.WriteLine("");
			RuntimeLibrary.Shell.SetWindowTitle("Mivetec's RandCreatures                                                                                                                                                                      ");
		}
		
        /// <summary>
        /// Fills the three letter classes that Splitword tests against. The apostrophe is both a
        /// vowel and a swapper, and y is only a swapper, so in mid-word a y is joined to the start
        /// of the following run.
        /// </summary>
        public void CorV() {
			// Vowels
			vowellist.Add("a");
			vowellist.Add("e");
			vowellist.Add("i");
			vowellist.Add("o");
			vowellist.Add("u");
			vowellist.Add("'");
			// Swappers
			swaplist.Add(" ");
			swaplist.Add("-");
			swaplist.Add("'");
			swaplist.Add("y");
			// Consonants
			consolist.Add("b");
			consolist.Add("c");
			consolist.Add("d");
			consolist.Add("f");
			consolist.Add("g");
			consolist.Add("h");
			consolist.Add("j");
			consolist.Add("k");
			consolist.Add("l");
			consolist.Add("m");
			consolist.Add("n");
			consolist.Add("p");
			consolist.Add("q");
			consolist.Add("r");
			consolist.Add("s");
			consolist.Add("t");
			consolist.Add("v");
			consolist.Add("w");
			consolist.Add("x");
			consolist.Add("z");
		}
		
        /// <summary>
        /// Cuts a word into alternating consonant and vowel runs and files each run by position:
        /// the first into cs or vs, inner runs into cm or vm, the last into ce or ve. It also adds
        /// the word's length to avglength, and words under 3 characters add nothing else. For
        /// example 'kyra' gives cs 'k', cm 'yr' and ve 'a'.
        /// </summary>
        public void Splitword(string word) {
			word = StringLibrary.Strings.ToLowerCase(word);
			avglength += StringLibrary.Strings.Length(word);
			
			bool longEnough = true;
			if(StringLibrary.Strings.Length(word)<3) {
				longEnough = false;
			}
			if(longEnough==true) {
				bool consonant = false;
				
				string run = "";
				int runstart = 0;
				run = StringLibrary.Strings.SubString(word,1,1);
				if(consolist.Contains(run)==true) {
					// The opening run closes at the first character outside its class, and '%' is
					// appended if the character before that is a swapper.
					for(int loopi=2;loopi<=StringLibrary.Strings.Length(word)+1;loopi++) {
						if(consolist.Contains(StringLibrary.Strings.SubString(word,loopi,1))==true) {
							run += StringLibrary.Strings.SubString(word,loopi,1);
						}
						else {
							if(cs.Contains(run)==false || repeat==true) {
								if(swaplist.Contains(StringLibrary.Strings.SubString(word,loopi-1,1))==true) {
									run += "%";
								}
								cs.Add(run);
							}
							runstart = loopi;
							run = "";
							break;
						}
					}
				}
				else {
					for(int loopi=2;loopi<=StringLibrary.Strings.Length(word)+1;loopi++) {
						if(vowellist.Contains(StringLibrary.Strings.SubString(word,loopi,1))==true) {
							run += StringLibrary.Strings.SubString(word,loopi,1);
						}
						else {
							if(vs.Contains(run)==false || repeat==true) {
								if(swaplist.Contains(StringLibrary.Strings.SubString(word,loopi-1,1))==true) {
									run += "%";
								}
								vs.Add(run);
							}
							runstart = loopi;
							run = "";
							break;
						}
					}
					// Whichever class opened the word, the phase flag now points the next scan at
					// the other class.
					consonant = true;
				}
				
				// Each outer pass runs one inner scan from runstart, and the loop variable itself
				// is unused, so the pass count only caps how many runs can be cut.
				for(int loopi=runstart;loopi<=StringLibrary.Strings.Length(word)+1;loopi++) {
					if(consonant==true) {
						for(int loopi2=runstart;loopi2<=StringLibrary.Strings.Length(word);loopi2++) {
							if(consolist.Contains(StringLibrary.Strings.SubString(word,loopi2,1))==true) {
								run += StringLibrary.Strings.SubString(word,loopi2,1);
								// A run that reaches the last letter moves the scan past the end,
								// so the outer loop's later passes do not add it again.
								if(loopi2==StringLibrary.Strings.Length(word)) {
									runstart = loopi2+1;
								}
							}
							else {
								// A scan that fails on its very first character has an empty run:
								// a swapper there becomes the start of the next run and is skipped
								// past, and the phase flips without storing anything.
								if(loopi2==runstart) {
									if(swaplist.Contains(StringLibrary.Strings.SubString(word,loopi2,1))==true) {
										run += StringLibrary.Strings.SubString(word,loopi2,1);
										runstart = loopi2+1;
									}
									consonant = false;
									break;
								}
								// A middle run ends at the first character of the other class, and
								// runstart moves to that character so the next pass starts the
								// opposite run there.
								if(cm.Contains(run)==false || repeat==true) {
									if(swaplist.Contains(StringLibrary.Strings.SubString(word,loopi2-1,1))==true) {
										run += "%";
									}
									cm.Add(run);
								}
								consonant = false;
								runstart = loopi2;
								run = "";
								break;
							}
						}
					}
					else {
						for(int loopi2=runstart;loopi2<=StringLibrary.Strings.Length(word);loopi2++) {
							if(vowellist.Contains(StringLibrary.Strings.SubString(word,loopi2,1))==true) {
								run += StringLibrary.Strings.SubString(word,loopi2,1);
								if(loopi2==StringLibrary.Strings.Length(word)) {
									runstart = loopi2+1;
								}
							}
							else {
								if(loopi2==runstart) {
									if(swaplist.Contains(StringLibrary.Strings.SubString(word,loopi2,1))==true) {
										run += StringLibrary.Strings.SubString(word,loopi2,1);
										runstart = loopi2+1;
									}
									consonant = true;
									break;
								}
								if(vm.Contains(run)==false || repeat==true) {
									if(swaplist.Contains(StringLibrary.Strings.SubString(word,loopi2-1,1))==true) {
										run += "%";
									}
									vm.Add(run);
								}
								consonant = true;
								runstart = loopi2;
								run = "";
								break;
							}
						}
					}
				}
				// The run still held when the passes end is the word's last run, filed by the
				// current phase into ce or ve.
				if(consonant==true) {
					if(ce.Contains(run)==false || repeat==true) {
						ce.Add(run);
					}
				}
				else {
					if(ve.Contains(run)==false || repeat==true) {
						ve.Add(run);
					}
				}
			}
			RuntimeLibrary.Shell.Status(ct.ToString());
		}
	}
}
