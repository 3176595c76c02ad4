/*
 * Builds random pseudo-words from lists of consonant and vowel groups, and fills the entity lists
 * that the generator draws from. wordcrafterstart must run first: it copies the name arrays and
 * the Cb/Vb arrays into lists, which WordCrafter and WordCrafterB then pick from. Those two
 * methods join start, middle and end groups in alternating kinds and retry until every
 * space-separated piece is long enough. Pluralize adds an English-style plural suffix. stuffinit
 * splits the comma lists in entitydata into lists, settles the clothes flag (asking once and
 * saving the answer to Randomdat.txt if the setting is "?"), and fills several fixed lists.
 */
using RuntimeLibrary;
using ConsoleLibrary;
using MathLibrary;
using StringLibrary;
using FileIO;
using Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RANDCREATURE
{
    public partial class RANDCREATURE
    {

/// <summary>
/// Copies each of the twelve arrays into its matching list, reading indexes 1 through ArrayLength
/// inclusive. WordCrafter reads the name lists (ncs to nve) and WordCrafterB reads c1 to v3, so
/// both depend on this having run. Each call appends, so calling it twice doubles every entry.
/// </summary>
public void wordcrafterstart( )
{

int i = 0;

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(nameCS))
{
        ncs.Add((string)nameCS.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(nameCM))
{
        ncm.Add((string)nameCM.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(nameCE))
{
        nce.Add((string)nameCE.GetValue(i));
 i++;
}


i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(nameVS))
{
        nvs.Add((string)nameVS.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(nameVM))
{
        nvm.Add((string)nameVM.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(nameVE))
{
        nve.Add((string)nameVE.GetValue(i));
 i++;
}


i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(Cb1))
{
        c1.Add((string)Cb1.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(Cb2))
{
        c2.Add((string)Cb2.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(Cb3))
{
        c3.Add((string)Cb3.GetValue(i));
 i++;
}


i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(Vb1))
{
        v1.Add((string)Vb1.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(Vb2))
{
        v2.Add((string)Vb2.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(Vb3))
{
        v3.Add((string)Vb3.GetValue(i));
 i++;
}
}



////////////////////////////////////////////////////////////
        // Returns a 'word' that has alternating vowels and consonants, rejecting words with parts that are too short.

public string WordCrafter( )
{

// No attempt count limits this loop; a fresh word is built until one passes the piece check below,
// so the group lists must be able to form pieces of at least 5 characters or the method never
// returns.
while (true){   //Repeat
string word="", next="";

int howlong = 0;


// A word starts with a vowel group or a consonant group. next records which kind of group must
// come next, so "c" here means the word began with a vowel.
bool startvowel = MathLibrary.Math.Random(0, 2) == 1;       ///Start Word
if (startvowel)
{
next = "c";
word = nvs.Item(MathLibrary.Math.Random(1, nvs.Count));
}
else
{
next = "v";
word = ncs.Item(MathLibrary.Math.Random(1, ncs.Count));
}

// howlong is the target length. Middle groups are appended while the word is shorter than
// howlong-2, leaving room for the end group. For example, with howlong = 7 the middle loop stops
// once the word reaches 5 characters.
howlong = MathLibrary.Math.Random(4, 10);       ///Middle-maker
// Groups can be several characters long, so the word can overshoot howlong-2. For example, with
// howlong = 7 a 4-character word takes one more 3-character group and reaches 7, and the end group
// is still added after that.
while (StringLibrary.Strings.Length(word) < (howlong-2))
{

// Middle groups alternate. After each group next is flipped, so consonant and vowel groups never
// sit next to each other in the same kind.
if (string.Equals(next, "c", System.StringComparison.CurrentCultureIgnoreCase))         ///Middle consonant
{
next = "v";
word = word+ncm.Item(MathLibrary.Math.Random(1, ncm.Count));
}
else   ///Middle vowel
{
next = "c";
word = word+nvm.Item(MathLibrary.Math.Random(1, nvm.Count));
}
}

         ///End of Word


if (string.Equals(next, "c", System.StringComparison.CurrentCultureIgnoreCase))
{
// The end group is of the kind that next calls for, so it also alternates with the last group
// added. A word whose last group was a vowel group takes its ending from nce.
word = word + nce.Item(MathLibrary.Math.Random(1, nce.Count));
}
else
{
word = word + nve.Item(MathLibrary.Math.Random(1, nve.Count));
}

// The word is split on spaces and every piece must have at least 5 characters. A single short
// piece discards the whole word and the outer loop starts over. A word with no spaces is one
// piece, so it must reach 5 characters itself.
System.Array pieces;             ///Shortword Checker
pieces = StringLibrary.Strings.Split(word, " ", true);
bool tooshort = false;
int g = 1;

string piece="";
while (g <= RuntimeLibrary.Shell.ArrayLength(pieces))
{
piece = (string)pieces.GetValue(g);
if (StringLibrary.Strings.Length(piece) < 5)
{
tooshort = true;
}
g = g + 1;
}

if (!(tooshort))
{
return word;
}
}
return "error";
}


/// <summary>
/// Works like WordCrafter, but the caller chooses the starting kind and the target length. The
/// start group comes from v1 when vowel is true and from c1 otherwise. Middle groups come from
/// c2/v2 and end groups from c3/v3, and pieces need only 3 characters. With howlong of 2 or less
/// the middle loop never runs, because the length can't be below zero, so the word is one start
/// group plus one end group.
/// </summary>
public string WordCrafterB( bool vowel, int howlong)
{

while (true){   //Repeat
string word="", next="";





if (vowel)       ///Start Word
{
next = "c";
word = v1.Item(MathLibrary.Math.Random(1, v1.Count));
}
else
{
next = "v";
word = c1.Item(MathLibrary.Math.Random(1, c1.Count));
}

       ///Middle-maker
while (StringLibrary.Strings.Length(word) < (howlong-2))
{

if (string.Equals(next, "c", System.StringComparison.CurrentCultureIgnoreCase))         ///Middle consonant
{
next = "v";
word = word+c2.Item(MathLibrary.Math.Random(1, c2.Count));
}
else   ///Middle vowel
{
next = "c";
word = word+v2.Item(MathLibrary.Math.Random(1, v2.Count));
}
}

         ///End of Word


if (string.Equals(next, "c", System.StringComparison.CurrentCultureIgnoreCase))
{
word = word + c3.Item(MathLibrary.Math.Random(1, c3.Count));
}
else
{
word = word + v3.Item(MathLibrary.Math.Random(1, v3.Count));
}

System.Array pieces;             ///Shortword Checker
pieces = StringLibrary.Strings.Split(word, " ", true);
bool tooshort = false;
int g = 1;

string piece="";
while (g <= RuntimeLibrary.Shell.ArrayLength(pieces))
{
piece = (string)pieces.GetValue(g);
if (StringLibrary.Strings.Length(piece) < 3)
{
tooshort = true;
}
g = g + 1;
}

if (!(tooshort))
{
return word;
}
}
return "error";
}


/// <summary>
/// Applies the first matching suffix rule, tested in order. A consonant before a final "us" turns
/// the "us" into "i". A consonant before a final "y" turns the "y" into "ies". Anything else gets
/// "s".
/// </summary>
public string Pluralize( string word)
{
// The letters that the suffix rules check for as consonants. The list includes "y", so that letter
// also counts as a consonant.
Collections.StringList consonants = new Collections.StringList();
consonants.Add("b");
consonants.Add("c");
consonants.Add("d");
consonants.Add("f");
consonants.Add("g");
consonants.Add("h");
consonants.Add("j");
consonants.Add("k");
consonants.Add("l");
consonants.Add("m");
consonants.Add("n");
consonants.Add("p");
consonants.Add("q");
consonants.Add("r");
consonants.Add("s");
consonants.Add("t");
consonants.Add("v");
consonants.Add("w");
consonants.Add("x");
consonants.Add("y");
consonants.Add("z");

// Positions count from 1, as the Remove calls below need. "cactus" has length 6, and position 4 is
// 't', a consonant, so the rule applies.
if (StringLibrary.Strings.EndsWith(word, "us", true) && consonants.Contains(StringLibrary.Strings.SubString(word, StringLibrary.Strings.Length(word) - 2, 1)))
{
// Removes the two characters starting at Length-1, which are the final "us": "cactus" becomes
// "cact" and then "cacti".
word = StringLibrary.Strings.Remove(word, StringLibrary.Strings.Length(word) - 1, 2);
word = word + "i";
}
else
{
// "city" has length 4, and position 3 is 't', so the rule applies. "day" has 'a' there, so it
// falls through to "days".
if (StringLibrary.Strings.EndsWith(word, "y", true) && consonants.Contains(StringLibrary.Strings.SubString(word, StringLibrary.Strings.Length(word) - 1, 1)))
{
// Removes only the last character, the "y": "city" becomes "cit" and then "cities".
word = StringLibrary.Strings.Remove(word, StringLibrary.Strings.Length(word), 1);
word = word + "ies";
}
else
{
word = word + "s";
}
}

return word;
}


/// <summary>
/// Reads entitydata entries 1 to 30. Entries 1 to 29 are comma-separated lists, split up front.
/// Entry 30 is the clothing setting, which is handled before any list is filled. Each split array
/// is then appended to its list, and fixed values are added to entcommon, sitetype, art_facet and
/// art_image. Because the lists are appended to, each call adds another copy of every entry.
/// </summary>
public void stuffinit( )
{
System.Array entWeapon;
// Each list is tied to a fixed index in entitydata, so its lines must stay in this order.
entWeapon = StringLibrary.Strings.Split(entitydata.Item(1), ",", false);

System.Array entArmor;
entArmor = StringLibrary.Strings.Split(entitydata.Item(2), ",", false);

System.Array entHelm;
entHelm = StringLibrary.Strings.Split(entitydata.Item(3), ",", false);

System.Array entGloves;
entGloves = StringLibrary.Strings.Split(entitydata.Item(4), ",", false);

System.Array entPants;
entPants = StringLibrary.Strings.Split(entitydata.Item(5), ",", false);

System.Array entShoes;
entShoes = StringLibrary.Strings.Split(entitydata.Item(6), ",", false);

System.Array entShield;
entShield = StringLibrary.Strings.Split(entitydata.Item(7), ",", false);

System.Array entInstrument;
entInstrument = StringLibrary.Strings.Split(entitydata.Item(8), ",", false);

System.Array entTool;
entTool = StringLibrary.Strings.Split(entitydata.Item(9), ",", false);

System.Array entToy;
entToy = StringLibrary.Strings.Split(entitydata.Item(10), ",", false);

System.Array entTrap;
entTrap = StringLibrary.Strings.Split(entitydata.Item(11), ",", false);

System.Array entSymbol;
entSymbol = StringLibrary.Strings.Split(entitydata.Item(12), ",", false);

System.Array entSphere;
entSphere = StringLibrary.Strings.Split(entitydata.Item(13), ",", false);

System.Array entTop80;
entTop80 = StringLibrary.Strings.Split(entitydata.Item(14), ",", false);

System.Array entTop60;
entTop60 = StringLibrary.Strings.Split(entitydata.Item(15), ",", false);

System.Array entTop40;
entTop40 = StringLibrary.Strings.Split(entitydata.Item(16), ",", false);

System.Array entTop20;
entTop20 = StringLibrary.Strings.Split(entitydata.Item(17), ",", false);

System.Array entLand;
entLand = StringLibrary.Strings.Split(entitydata.Item(18), ",", false);

System.Array entConstruct;
entConstruct = StringLibrary.Strings.Split(entitydata.Item(19), ",", false);

System.Array entLow60;
entLow60 = StringLibrary.Strings.Split(entitydata.Item(20), ",", false);

System.Array entLow40;
entLow40 = StringLibrary.Strings.Split(entitydata.Item(21), ",", false);

System.Array entLow20;
entLow20 = StringLibrary.Strings.Split(entitydata.Item(22), ",", false);

System.Array entProf80;
entProf80 = StringLibrary.Strings.Split(entitydata.Item(23), ",", false);

System.Array entProf60;
entProf60 = StringLibrary.Strings.Split(entitydata.Item(24), ",", false);

System.Array entProf40;
entProf40 = StringLibrary.Strings.Split(entitydata.Item(25), ",", false);

System.Array entProf20;
entProf20 = StringLibrary.Strings.Split(entitydata.Item(26), ",", false);

System.Array entEthics1;
entEthics1 = StringLibrary.Strings.Split(entitydata.Item(27), ",", false);

System.Array entEthics2;
entEthics2 = StringLibrary.Strings.Split(entitydata.Item(28), ",", false);

System.Array itemImp;
itemImp = StringLibrary.Strings.Split(entitydata.Item(29), ",", false);

string clothestest;
// The setting is lowercased and then also compared ignoring case, so "Clothes=FALSE" and
// "clothing=0" both turn clothing off. Any other value, such as "Clothing=1", leaves clothes as it
// was before this method ran.
clothestest = StringLibrary.Strings.ToLowerCase(entitydata.Item(30));

if (string.Equals(clothestest, "clothes=false", System.StringComparison.CurrentCultureIgnoreCase) || string.Equals(clothestest, "clothes=0", System.StringComparison.CurrentCultureIgnoreCase) || string.Equals(clothestest, "clothing=false", System.StringComparison.CurrentCultureIgnoreCase) || string.Equals(clothestest, "clothing=0", System.StringComparison.CurrentCultureIgnoreCase))
{
clothes = false;
}
else
{
if (string.Equals(clothestest, "clothes=?", System.StringComparison.CurrentCultureIgnoreCase) || string.Equals(clothestest, "clothing=?", System.StringComparison.CurrentCultureIgnoreCase))
{
// Asks until the answer is 0 or 1. Any other number shows an alert and asks again. A valid answer
// replaces the "?" setting in both alldata and entitydata and on disk.
while (true){       ///Setup
int answer;
answer = ConsoleLibrary.Console.ConsoleReadInt("Do you want the generated civs to have clothing? Removing clothing provides a faster framerate, while including clothing provides extra gameplay. This message will only appear the first time you gen. Press '1' for clothing, or '0' to remove clothing.", true);

if (answer == 1)
{
clothes = true;
// The setting's line, under either key and in any letter case, is replaced in place so the saved
// file keeps its line order.
alldata.SetItem(alldata.IndexOf(entitydata.Item(30)), "Clothing=1");
// This must come after the alldata update: IndexOf there searches for the old text of entitydata
// item 30, which this line overwrites.
entitydata.SetItem(30, "Clothing=1");
}
else
{
if (answer == 0)
{
clothes = false;
alldata.SetItem(alldata.IndexOf(entitydata.Item(30)), "Clothing=0");
entitydata.SetItem(30, "Clothing=0");
}
}

// Clears the console after every answer, whether it is valid or not.
ConsoleLibrary.Console.Clear();
if (answer == 0 || answer == 1)
{

FileIO.TextOutputFile write;
// Rewrites Randomdat.txt from alldata line by line, so the new setting is stored with the rest of
// alldata in its current order.
write = FileIO.FileIO.CreateTextFile("Randomdat.txt");
int line;
line = 1;
while (line <= alldata.Count)
{
write.WriteLine(alldata.Item(line));
line = line + 1;
}
write.Close();
ConsoleLibrary.Console.Hide();
// The loop exits only here, after the file has been written and closed.
break;
}
else
{
RuntimeLibrary.Shell.Alert("Please type a 0 or a 1.", "Creature Maker");
}
}
}
}
// Copies each split array into its list, reading indexes 1 through ArrayLength. The trap array
// goes into enttrapcomp and itemImp into itemimp.
int i = 1;

while (i <= RuntimeLibrary.Shell.ArrayLength(entWeapon))
{
        entweapon.Add((string)entWeapon.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entArmor))
{
        entarmor.Add((string)entArmor.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entHelm))
{
        enthelm.Add((string)entHelm.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entGloves))
{
        entgloves.Add((string)entGloves.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entPants))
{
        entpants.Add((string)entPants.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entShoes))
{
        entshoes.Add((string)entShoes.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entShield))
{
        entshield.Add((string)entShield.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entInstrument))
{
        entinstrument.Add((string)entInstrument.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entTool))
{
        enttool.Add((string)entTool.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entToy))
{
        enttoy.Add((string)entToy.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entTrap))
{
        enttrapcomp.Add((string)entTrap.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entSymbol))
{
        entsymbol.Add((string)entSymbol.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entSphere))
{
        entsphere.Add((string)entSphere.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entTop80))
{
        enttop80.Add((string)entTop80.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entTop60))
{
        enttop60.Add((string)entTop60.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entTop40))
{
        enttop40.Add((string)entTop40.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entTop20))
{
        enttop20.Add((string)entTop20.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entLand))
{
        entland.Add((string)entLand.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entConstruct))
{
        entconstruct.Add((string)entConstruct.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entLow60))
{
        entlow60.Add((string)entLow60.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entLow40))
{
        entlow40.Add((string)entLow40.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entLow20))
{
        entlow20.Add((string)entLow20.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entProf80))
{
        entprof80.Add((string)entProf80.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entProf60))
{
        entprof60.Add((string)entProf60.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entProf40))
{
        entprof40.Add((string)entProf40.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entProf20))
{
        entprof20.Add((string)entProf20.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entEthics1))
{
        entethics1.Add((string)entEthics1.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(entEthics2))
{
        entethics2.Add((string)entEthics2.GetValue(i));
 i++;
}

i = 1;
while (i <= RuntimeLibrary.Shell.ArrayLength(itemImp))
{
        itemimp.Add((string)itemImp.GetValue(i));
 i++;
}

i = 1;
// entcommon gets 85 ":COMMON]", 13 ":UNCOMMON]" and 2 ":RARE]" entries, 100 in all, so a uniform
// draw from it gives odds of 85%, 13% and 2%.
while (i <= 85)
{
        entcommon.Add(":COMMON]");
 i++;
}

i = 1;
while (i <= 13)
{
        entcommon.Add(":UNCOMMON]");
 i++;
}

i = 1;
while (i <= 2)
{
        entcommon.Add(":RARE]");
 i++;
}

// These lists are fixed here rather than read from entitydata, so changing their choices means
// changing this code.
sitetype.Add("DARK_FORTRESS]");
sitetype.Add("CAVE]");
sitetype.Add("CAVE_DETAILED]");
sitetype.Add("TREE_CITY]");
sitetype.Add("CITY]");

art_facet.Add("OWN_RACE");
art_facet.Add("FANCIFUL");
art_facet.Add("EVIL");
art_facet.Add("GOOD");

art_image.Add("CREATURE");
art_image.Add("PLANT");
art_image.Add("TREE");
art_image.Add("SHAPE");
art_image.Add("ITEM");


}
}
}
