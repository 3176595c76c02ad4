/*
 * Builds the word and color tables used to make random creatures, all held in public instance
 * fields. RandomData reads Randomdat.txt line by line. It sorts each line into tagdata or
 * entitydata by how many double-parenthesis header lines came before it, and keeps a full copy of
 * every line in alldata. FullBP fills bplist, adjlist and the color lists from literals in the
 * code, and randomletter returns one lowercase letter with vowels weighted double. Both loaders
 * only append and never clear, so running either one a second time duplicates every entry it adds.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using FileIO;
using Collections;
using RuntimeLibrary;
using StringLibrary;
using MathLibrary;

namespace RANDCREATURE
{
	public partial class RANDCREATURE
	{
		/// <summary>
		/// Body-part tokens, each starting with a colon, that FullBP splits out of one long
		/// literal; tokens such as :HEART appear many times, and the repeats are kept as separate
		/// entries.
		/// </summary>
		public StringList bplist = new StringList();
		/// <summary>
		/// Descriptive adjectives added by FullBP, with freakish and impressive each listed twice.
		/// </summary>
		public StringList adjlist = new StringList();
		public TextOutputFile creaturefile = new TextOutputFile();
		/// <summary>
		/// Skin color names with a ":1" suffix; FullBP adds eleven, the same count it adds to
		/// colorlist.
		/// </summary>
		public StringList skinlist = new StringList();
		public StringList hairlist = new StringList();
		public StringList eyelist = new StringList();
		/// <summary>
		/// Numeric triples of the form "n:n:n"; FullBP adds eleven, one for each skinlist position.
		/// </summary>
		public StringList colorlist = new StringList();
		/// <summary>
		/// Slime color names with a ":1" suffix; FullBP adds nine, the same count it adds to
		/// dumblist.
		/// </summary>
		public StringList slimecolor = new StringList();
		public StringList dumblist = new StringList();
		public StringList featherlist = new StringList();
		public StringList scalelist = new StringList();
		public StringList scalecolor = new StringList();
		public int sizeavgx2 = 0;
		public StringList allmobnamelist = new StringList();
		/// <summary>
		/// Lines from the first header-delimited group of Randomdat.txt, filled by RandomData.
		/// </summary>
		public StringList tagdata = new StringList();
		/// <summary>
		/// Lines from the second header-delimited group of Randomdat.txt, filled by RandomData.
		/// </summary>
		public StringList entitydata = new StringList();
		/// <summary>
		/// Every raw line of Randomdat.txt in file order, including comments, blanks and headers.
		/// </summary>
		public StringList alldata = new StringList();
		public Array nameCS;
		public Array nameCM;
		public Array nameCE;
		public Array nameVS;
		public Array nameVM;
		public Array nameVE;
		public StringList ncs = new StringList();
		public StringList ncm = new StringList();
		public StringList nce = new StringList();
		public StringList nvs = new StringList();
		public StringList nvm = new StringList();
		public StringList nve = new StringList();
		public StringList dscSize = new StringList();
		public StringList dscAdj = new StringList();
		public StringList dscNoun = new StringList();
		public StringList dscDesc = new StringList();
		public StringList dscVerb = new StringList();
		public bool flies = false;
		/// <summary>
		/// Bare color names, without the ":1" suffix used by the other color lists.
		/// </summary>
		public StringList bloodcolor = new StringList();
		public StringList ttl = new StringList();
		public TextOutputFile entityfile = new TextOutputFile();
		public StringList entweapon = new StringList();
		public StringList entarmor = new StringList();
		public StringList enthelm = new StringList();
		public StringList entgloves = new StringList();
		public StringList entpants = new StringList();
		public StringList entshoes = new StringList();
		public StringList entshield = new StringList();
		public StringList entinstrument = new StringList();
		public StringList enttool = new StringList();
		public StringList enttoy = new StringList();
		public StringList enttrapcomp = new StringList();
		public StringList entsymbol = new StringList();
		public StringList entsphere = new StringList();
		public StringList enttop80 = new StringList();
		public StringList enttop60 = new StringList();
		public StringList enttop40 = new StringList();
		public StringList enttop20 = new StringList();
		public StringList entland = new StringList();
		public StringList entconstruct = new StringList();
		public StringList entlow60 = new StringList();
		public StringList entlow40 = new StringList();
		public StringList entlow20 = new StringList();
		public StringList entprof80 = new StringList();
		public StringList entprof60 = new StringList();
		public StringList entprof40 = new StringList();
		public StringList entprof20 = new StringList();
		public StringList entethics1 = new StringList();
		public StringList entethics2 = new StringList();
		public StringList itemimp = new StringList();
		public StringList entcommon = new StringList();
		public StringList sitetype = new StringList();
		public StringList art_facet = new StringList();
		public StringList art_image = new StringList();
		public bool clothes = false;
		public int entitycount = 0;
		public TextOutputFile DFLC = new TextOutputFile();
		public StringList Symbols = new StringList();
		public StringList Words = new StringList();
		public StringList friendlywords = new StringList();
		public StringList secondwords = new StringList();
		public IntegerList Prefix = new IntegerList();
		public Array FixString;
		public StringList FixCV = new StringList();
		public string lang = "";
		public int totalfails = 0;
		public IntegerList Wordlength = new IntegerList();
		public StringList fixes = new StringList();
		public StringList allprint = new StringList();
		public Array wordsym;
		public StringList cs = new StringList();
		public StringList cm = new StringList();
		public StringList ce = new StringList();
		public StringList vs = new StringList();
		public StringList vm = new StringList();
		public StringList ve = new StringList();
		public StringList addedlist = new StringList();
		public double avglength = 0.0;
		public double avgparts = 0.0;
		public double reglength = 0.0;
		public double regparts = 0.0;
		public double ct = 0.0;
		public StringList vowellist = new StringList();
		public StringList consolist = new StringList();
		public StringList swaplist = new StringList();
		public bool repeat = false;
		public int fails = 0;
		public int uberfails = 0;
		public int lengthadd = 0;
		public Array Cb1;
		public Array Cb2;
		public Array Cb3;
		public Array Vb1;
		public Array Vb2;
		public Array Vb3;
		public StringList c1 = new StringList();
		public StringList c2 = new StringList();
		public StringList c3 = new StringList();
		public StringList v1 = new StringList();
		public StringList v2 = new StringList();
		public StringList v3 = new StringList();
		public int Loopx = 0;

		// Main program

		public static RANDCREATURE Global;
		/// <summary>
		/// Fills tagdata and entitydata from Randomdat.txt, and keeps every line read, comments
		/// included, in alldata in order, so that stuffinit can rewrite the file. The lists are
		/// appended to and never cleared, so calling this twice loads every line twice.
		/// </summary>
		public void RandomData ()
		{
			// The file name carries no directory, so where the file is looked for depends on the
			// process's working directory.
			TextInputFile file = FileIO.FileIO.OpenTextFile("Randomdat.txt");
			// Counts the "((...))" header lines seen so far. Data lines before the first header
			// (group 0) and after a third header are read into alldata but go to neither tagdata
			// nor entitydata.
			int grouptype = 0;
			while (!file.EndOfFile)
			{
				string fulldataline = file.ReadLine();
				// Added before any filtering, so alldata holds comments, blank lines, indented
				// lines and headers exactly as read.
				alldata.Add(fulldataline);
				// Comment and blank lines are skipped, and so are lines starting with a space;
				// none of them changes grouptype.
				if (fulldataline.StartsWith("//") || String.Equals(fulldataline, "", StringComparison.CurrentCultureIgnoreCase))
				{
				}
				else if (fulldataline.StartsWith(" "))
				{
				}
				else if (fulldataline.StartsWith("((") && fulldataline.EndsWith("))"))
				{
					// A line counts as a header only if it both starts with "((" and ends with
					// "))". For example, a header, two data lines, a second header, then three
					// data lines leaves two lines in tagdata and three in entitydata.
					grouptype += 1;
				}
				else if (grouptype == 1)
				{
					// Lines after the first header and before the second.
					tagdata.Add(fulldataline);
				}
				else if (grouptype == 2)
				{
					// Lines after the second header and before any third.
					entitydata.Add(fulldataline);
				}
			}

			// Reached only once EndOfFile is true, so every line has already been read into the
			// lists.
			file.Close();
		}

		/// <summary>
		/// Builds a fresh 31-entry list on each call and returns one entry from it, always a single
		/// lowercase letter.
		/// </summary>
		public string randomletter ()
		{
			string random_letter = "";

			// Potential symbols
			StringList letterarray = new StringList();
			// The 26 letters a to z in order, followed by the five vowels again.
			letterarray.Add("a");
			letterarray.Add("b");
			letterarray.Add("c");
			letterarray.Add("d");
			letterarray.Add("e");
			letterarray.Add("f");
			letterarray.Add("g");
			letterarray.Add("h");
			letterarray.Add("i");
			letterarray.Add("j");
			letterarray.Add("k");
			letterarray.Add("l");
			letterarray.Add("m");
			letterarray.Add("n");
			letterarray.Add("o");
			letterarray.Add("p");
			letterarray.Add("q");
			letterarray.Add("r");
			letterarray.Add("s");
			letterarray.Add("t");
			letterarray.Add("u");
			letterarray.Add("v");
			letterarray.Add("w");
			letterarray.Add("x");
			letterarray.Add("y");
			letterarray.Add("z");
			// The second copy of a, e, i, o and u means each vowel fills two of the 31 positions,
			// so a uniform pick over positions gives a vowel 10 times in 31 against 5 in 26
			// without the repeats.
			letterarray.Add("a");
			letterarray.Add("e");
			letterarray.Add("i");
			letterarray.Add("o");
			letterarray.Add("u");

			// The pick runs from 1 to Count, so it reads the list as one-based; a change to the
			// list size changes Count and needs no edit here.
			random_letter = letterarray.Item(MathLibrary.Math.Random(1, letterarray.Count));
			return random_letter;
		}

		/// <summary>
		/// Fills bplist, adjlist and the color lists from literal data; it appends without
		/// clearing, so a second call doubles every list.
		/// </summary>
		public void FullBP ()
		{
			// Full Body Part Listing

			//List management code
			Array listarray;
			int b;
			// Splits on commas with the third argument false; each piece becomes one body-part
			// token, keeping its leading colon.
			listarray = StringLibrary.Strings.Split(":HEART,:GUTS,:2EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:5FINGERS,:5TOES_RQ_ANON,:GENERIC_TEETH_WITH_LARGE_EYE_TEETH,:RIBCAGE,:FACIAL_FEATURES,:4ARMS_STANCE,:HEART,:GUTS,:4FINGERS,:BODY_EYE,:BODY_EYELID,:BASIC_HEAD,:TAIL,:HEART,:GUTS,:BRAIN,:MOUTH,:GENERIC_TEETH,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:2FINGERS,:2TOES,:MOUTH,:TONGUE,:FACIAL_FEATURES,:TEETH,:RIBCAGE,:BRAIN,:MOUTH,:2WINGS,:TAIL,:2EYES,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:4FINGERS,:4TOES,:MOUTH,:TONGUE,:2HEAD_HORN,:2WINGS,:2LUNGS,:HEART,:GUTS,:ORGANS,:BRAIN,:SKULL,:MOUTH,:TONGUE,:GENERIC_TEETH_WITH_LARGE_EYE_TEETH,:2EYES,:2LUNGS,:HEART,:GUTS,:ORGANS,:GIZZARD,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:4TOES,:BEAK,:TONGUE,:RIBCAGE,:2HEAD_HORN,:BASIC_HEAD,:TAIL,:2EYES,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:FORKED_TONGUE,:GENERIC_TEETH_WITH_FANGS,:RIBCAGE,:TWO_NO_CLAW_TENTACLES,:TENTACLE_MOUTH,:TENTACLE_TEETH,:HEART,:GUTS,:BRAIN,:TAIL,:2EYES,:2EARS,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:GENERIC_TEETH,:RIBCAGE,:TAIL,:2EYES,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:RIBCAGE,:2EYES,:2EARS,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:GENERIC_TEETH,:RIBCAGE,:TAIL,:2EYES,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:4FINGERS,:4TOES,:MOUTH,:LARGE_MANDIBLES,:RIBCAGE,:4ARMS_STANCE,:2EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:5FINGERS,:GENERIC_TEETH_WITH_LARGE_EYE_TEETH,:RIBCAGE,:FACIAL_FEATURES,:TAIL,:2EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:4FINGERS,:4TOES,:MOUTH,:TONGUE,:RODENT_TEETH,:RIBCAGE,:2EYES,:2LUNGS,:HEART,:GUTS,:ORGANS,:GIZZARD,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:4TOES,:BEAK,:TONGUE,:RIBCAGE,:FOUR_TENTACLES,:BRAIN,:HEART,:GUTS,:ORGANS,:BEAK,:TAIL,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:5TOES,:MOUTH,:TONGUE,:GENERIC_TEETH_WITH_LARGE_EYE_TEETH,:RIBCAGE,:TAIL,:2WINGS,:2EYES,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:5TOES,:MOUTH,:TONGUE,:GENERIC_TEETH_WITH_LARGE_EYE_TEETH,:RIBCAGE,:2EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:5FINGERS,:5TOES,:MOUTH,:TONGUE,:FACIAL_FEATURES,:TEETH,:RIBCAGE,:BASIC_3PARTARMS,:BASIC_3PARTLEGS,:2EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:4FINGERS,:3TOES,:MOUTH,:TONGUE,:FACIAL_FEATURES,:TEETH,:2TUSKS,:RIBCAGE,:2EYESTALKS,:7HEADNECKS,:BASIC_FRONTLEGS,:BASIC_REARLEGS,:TAIL,:2EYES,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:SPINE,:BRAIN,:SKULL,:3TOES_FQ_REG,:3TOES_RQ_REG,:MOUTH,:TONGUE,:GENERIC_TEETH_WITH_FANGS,:RIBCAGE,:TAIL_STANCE,:2EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:5FINGERS,:MOUTH,:TONGUE,:FACIAL_FEATURES,:TEETH,:RIBCAGE,:3EYES,:2EARS,:NOSE,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:5FINGERS,:5TOES,:GENERIC_TEETH_WITH_LARGE_EYE_TEETH,:RIBCAGE,:FACIAL_FEATURES,:BASIC_HEAD,:UPPERBODY_PINCERS,:REAR_BODY_FLIPPERS,:TAIL,:SIX_TENTACLES,:2EYESTALKS,:4EYES,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:MOUTH,:2EYES,:HEART,:GUTS,:BRAIN,:PROBOSCIS,:2WINGS,:BASIC_HEAD,:2EYES,:BEAK,:8_SIMPLE_HEAD_ARMS,:BRAIN,:TAIL,:2EYES,:2EARS,:TRUNK,:2LUNGS,:HEART,:GUTS,:ORGANS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:MOUTH,:TONGUE,:2TUSKS,:GENERIC_TEETH,:RIBCAGE,:2WINGS,:2EYES,:2LUNGS,:HEART,:GUTS,:ORGANS,:GIZZARD,:HUMANOID_JOINTS,:THROAT,:NECK,:SPINE,:BRAIN,:SKULL,:2TOES,:BEAK,:CASQUE,:TONGUE,:RIBCAGE",",",false);

			// The loop starts at 1 and stops at ArrayLength, so the split array is read as
			// one-based.
			b = 1;
			while (b <= (Shell.ArrayLength(listarray)))
			{
				// Each piece is cast to String as it is added; repeated tokens are added again
				// rather than merged.
				bplist.Add((String)listarray.GetValue(b));
				b ++;
			}

			// The same array variable is reused for the adjective list; the earlier body-part
			// array is no longer needed because its values are already in bplist.
			listarray = StringLibrary.Strings.Split("freakish,scary,terrifying,calming,elegant,impressive,bizarre,enormous,awesome,unnerving,freakish,long,lustrous,frightening,drooping,impressive,sinister,graceful,gruesome",",",false);
			b = 1;
			while (b <= (Shell.ArrayLength(listarray)))
			{
				adjlist.Add((String)listarray.GetValue(b));
				b ++;
			}

			// Fourteen blood colors, added in a fixed order.
			bloodcolor.Add("BLACK");
			bloodcolor.Add("BLUE");
			bloodcolor.Add("GREEN");
			bloodcolor.Add("AQUA");
			bloodcolor.Add("RED");
			bloodcolor.Add("VIOLET");
			bloodcolor.Add("BROWN");
			bloodcolor.Add("ASH_GRAY");
			bloodcolor.Add("GRAY");
			bloodcolor.Add("DARK_BLUE");
			bloodcolor.Add("TURQUOISE");
			bloodcolor.Add("DARK_VIOLET");
			bloodcolor.Add("YELLOW");
			bloodcolor.Add("WHITE");

			// Skin color selection
				skinlist.Add("CLEAR:1");
				// Added after CLEAR:1, which makes eleven skin entries in all; the color triples
				// below match them in count.
				skinlist.Add("MIDNIGHT_BLUE:1");
				skinlist.Add("WHITE:1");
				skinlist.Add("BLACK:1");
				skinlist.Add("GREEN:1");
				skinlist.Add("BLUE:1");
				skinlist.Add("ECRU:1");
				skinlist.Add("GRAY:1");
				skinlist.Add("TAUPE_PALE:1");
				skinlist.Add("PINK:1");
				skinlist.Add("GOLDENROD:1");

			// Skin color selection
				colorlist.Add("7:0:0");
				// These eleven triples sit under the same "Skin color selection" heading as the
				// skin names, and their count matches skinlist. Adding or removing an entry in
				// only one of the two lists shifts every later position out of step.
				colorlist.Add("1:0:0");
				colorlist.Add("7:0:1");
				colorlist.Add("0:0:1");
				colorlist.Add("2:0:0");
				colorlist.Add("1:0:1");
				colorlist.Add("7:0:0");
				colorlist.Add("0:0:1");
				colorlist.Add("7:0:1");
				colorlist.Add("5:0:1");
				colorlist.Add("6:0:1");

			// Scale color selection
				scalelist.Add("GOLD:1");
				// Five scale names, each followed below by a scalecolor triple at the same
				// position.
				scalelist.Add("RED:1");
				scalelist.Add("WHITE:1");
				scalelist.Add("CRIMSON:1");
				scalelist.Add("BLACK:1");
				// Five triples, matching the five scalelist entries in count and order.
				scalecolor.Add("5:0:0");
				scalecolor.Add("4:0:1");
				scalecolor.Add("7:0:1");
				scalecolor.Add("4:0:0");
				scalecolor.Add("0:0:1");

			// Eye color selection
				eyelist.Add("IRIS_EYE_PURPLE:1");
				// BLACK:1 fills eight of the eighteen entries, so a uniform pick returns it more
				// often than any other eye color.
				eyelist.Add("IRIS_EYE_RED:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("IRIS_EYE_GREEN:1");
				eyelist.Add("IRIS_EYE_BROWN:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("IRIS_EYE_GREEN:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("IRIS_EYE_RED:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("BLACK:1");
				eyelist.Add("GREEN:1");
				eyelist.Add("IRIS_EYE_BROWN:1");
				eyelist.Add("IRIS_EYE_GOLD:1");
				eyelist.Add("IRIS_EYE_YELLOW:1");

			// Slime color selection
				slimecolor.Add("BROWN:1");
				// Nine slime colors with the ":1" suffix.
				slimecolor.Add("GREEN:1");
				slimecolor.Add("CRIMSON:1");
				slimecolor.Add("YELLOW:1");
				slimecolor.Add("WHITE:1");
				slimecolor.Add("GRAY:1");
				slimecolor.Add("BLACK:1");
				slimecolor.Add("DARK_VIOLET:1");
				slimecolor.Add("DARK_GREEN:1");

			// Dumb bug color selection
				dumblist.Add("6:0:0");
				// Nine numeric triples, the same count as slimecolor.
				dumblist.Add("2:0:1");
				dumblist.Add("4:0:0");
				dumblist.Add("6:0:1");
				dumblist.Add("7:0:1");
				dumblist.Add("7:0:0");
				dumblist.Add("0:0:1");
				dumblist.Add("5:0:0");
				dumblist.Add("2:0:0");

			// Hair and fur colors
				hairlist.Add("GRAY:1");
				// BLACK:1 is added twice among the seven hair colors.
				hairlist.Add("BLACK:1");
				hairlist.Add("YELLOW:1");
				hairlist.Add("DARK_VIOLET:1");
				hairlist.Add("BROWN:1");
				hairlist.Add("WHITE:1");
				hairlist.Add("BLACK:1");

			// Feather colors
				featherlist.Add("BROWN:1");
				// Four feather colors, the shortest of the color lists.
				featherlist.Add("PURPLE:1");
				featherlist.Add("GRAY:1");
				featherlist.Add("BLACK:1");
		}
	}
}
