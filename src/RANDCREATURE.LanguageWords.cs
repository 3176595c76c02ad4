/*
 * Builds invented words out of lists of letter pieces. Findparts splits a word into alternating
 * runs of letters from consolist and vowellist and returns how many runs it found. WordCrafter
 * scales that count by avgparts and a random factor to decide how many middle pieces to chain
 * after an opening piece, then adds an end piece. Pieces come from cs, vs, cm, vm, ce and ve, or
 * from the FixString lists when wordsym allows a fixed prefix or suffix for the word. Accepted
 * words go into addedlist, and the counters fails, totalfails, uberfails and lengthadd keep their
 * values between calls, as does vowellist, which Findparts extends with unknown letters.
 */
namespace RANDCREATURE
{
    public partial class RANDCREATURE
    {
        /// <summary>
        /// Counts alternating runs by scanning the first run, then switching between consonant and
        /// vowel scans, with cv telling which kind comes next. A run is counted as soon as a letter
        /// of the other kind closes it. Example: with b, r and d in consolist and e and a in
        /// vowellist, "bread" first counts br at w=3. The vowel scan then counts ea at w=5. The
        /// consonant scan runs off the end with d still open, and the tail adds one, for 3.
        /// </summary>
        public int Findparts(string word)
        {
            // Every list lookup and every vowellist addition below uses the lowercased form of
            // each letter.
            word = StringLibrary.Strings.ToLowerCase(word);
            int count = 0;
            bool firstrun = true;
            // The body runs exactly once, because the break at its end leaves after the first
            // pass.
            while (firstrun == true)
            {
                // True means the next run to scan is consonants, false means vowels.
                bool cv = false;
                // Holds the letters of the run being scanned; empty means no run is open.
                string lastletter = "";
                int w = 0;
                // Position where the next run starts, counted from 1 as SubString is called here.
                int oldw = 0;
                // The first letter picks the opening scan. Any first letter not in consolist,
                // including a swaplist or unknown letter, opens a vowel run, and it is never added
                // to vowellist because the checks start at w=2.
                lastletter = StringLibrary.Strings.SubString(word, 1, 1);
                if (consolist.Contains(lastletter) == true)
                {
                    // The bound Length+1 lets this scan read one position past the last letter.
                    for (w = 2; w <= StringLibrary.Strings.Length(word) + 1; w++)
                    {
                        // A letter found in none of the three lists is added to vowellist, so it
                        // counts as a vowel from here on, in this call and in later ones.
                        if (consolist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && vowellist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && swaplist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false)
                        {
                            vowellist.Add(StringLibrary.Strings.SubString(word, w, 1));
                        }
                        if (consolist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == true)
                        {
                            lastletter += StringLibrary.Strings.SubString(word, w, 1);
                        }
                        else
                        {
                            // The consonant run closes at the first other letter, and oldw marks
                            // where the vowel run begins.
                            count += 1;
                            oldw = w;
                            lastletter = "";
                            break;
                        }
                    }
                }
                else
                {
                    // Mirrors the consonant scan above, closing the vowel run at the first letter
                    // not in vowellist.
                    for (w = 2; w <= StringLibrary.Strings.Length(word) + 1; w++)
                    {
                        if (consolist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && vowellist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && swaplist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false)
                        {
                            vowellist.Add(StringLibrary.Strings.SubString(word, w, 1));
                        }
                        if (vowellist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == true)
                        {
                            lastletter += StringLibrary.Strings.SubString(word, w, 1);
                        }
                        else
                        {
                            count += 1;
                            oldw = w;
                            lastletter = "";
                            break;
                        }
                    }
                    // After a leading vowel run the next scan looks for consonants.
                    cv = true;
                }
                // This loop only repeats the alternating scans. Each inner scan resets w to oldw
                // and breaks at a position no greater than Length, so the outer w++ keeps it
                // going. It ends only when an inner scan reaches the end of the word without
                // closing a run.
                for (w = oldw; w <= StringLibrary.Strings.Length(word) + 1; w++)
                {
                    if (cv == true)
                    {
                        // Consonant scan: extends the open run until a non-consonant appears.
                        for (w = oldw; w <= StringLibrary.Strings.Length(word); w++)
                        {
                            if (consolist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && vowellist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && swaplist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false)
                            {
                                vowellist.Add(StringLibrary.Strings.SubString(word, w, 1));
                            }
                            if (consolist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == true)
                            {
                                lastletter += StringLibrary.Strings.SubString(word, w, 1);
                            }
                            else
                            {
                                // A mismatch at the run's very first position means no run of this
                                // kind starts here.
                                if (w == oldw)
                                {
                                    // A swaplist letter is kept in the open run and skipped by
                                    // moving oldw past it. Either way cv flips, so the next pass
                                    // retries from oldw for the other kind without counting
                                    // anything.
                                    if (swaplist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == true)
                                    {
                                        lastletter += StringLibrary.Strings.SubString(word, w, 1);
                                        oldw = w + 1;
                                    }
                                    cv = false;
                                    break;
                                }
                                else
                                {
                                    // The run had at least one letter, so it is counted. oldw
                                    // stays on the mismatching letter, which starts the next run.
                                    count += 1;
                                    cv = false;
                                    oldw = w;
                                    lastletter = "";
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Vowel scan: extends the open run until a letter not in vowellist
                        // appears.
                        for (w = oldw; w <= StringLibrary.Strings.Length(word); w++)
                        {
                            if (consolist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && vowellist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false && swaplist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == false)
                            {
                                vowellist.Add(StringLibrary.Strings.SubString(word, w, 1));
                            }
                            if (vowellist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == true)
                            {
                                lastletter += StringLibrary.Strings.SubString(word, w, 1);
                            }
                            else
                            {
                                // Same handling as the consonant scan, except that the flip leads
                                // to a consonant scan.
                                if (w == oldw)
                                {
                                    if (swaplist.Contains(StringLibrary.Strings.SubString(word, w, 1)) == true)
                                    {
                                        lastletter += StringLibrary.Strings.SubString(word, w, 1);
                                        oldw = w + 1;
                                    }
                                    cv = true;
                                    break;
                                }
                                else
                                {
                                    count += 1;
                                    cv = true;
                                    oldw = w;
                                    lastletter = "";
                                    break;
                                }
                            }
                        }
                    }
                }
                // Both branches add one, which counts the run still open at the end. A word of a
                // single run counted it at the read past its last letter, which leaves none open.
                if (lastletter == "")
                {
                }
                else if (cv == false)
                {
                    count += 1;
                }
                else
                {
                    count += 1;
                }
                break;
            }
            return count;
        }

        /// <summary>
        /// Builds one unique name for word w, using wordsym entry wordindex to pick an optional
        /// fixed prefix or suffix. It retries until a candidate passes the checks.
        /// </summary>
        public string WordCrafter(string w, int wordindex)
        {
            // Reduces w to one piece before it is measured. A word with an underscore, or failing
            // that a space, keeps the Split element at index 1. Otherwise only the first of VERB
            // or ADJ found is removed, so at most one of these rules applies per call.
            if (StringLibrary.Strings.IndexOf(w, "_", 1) != -1)
            {
                w = (string)StringLibrary.Strings.Split(w, "_", false).GetValue(1);
            }
            else
            {
                if (StringLibrary.Strings.IndexOf(w, " ", 1) != -1)
                {
                    w = (string)StringLibrary.Strings.Split(w, " ", false).GetValue(1);
                }
                else
                {
                    if (StringLibrary.Strings.IndexOf(w, "VERB", 1) != -1)
                    { 
                        w = StringLibrary.Strings.Replace(w, "VERB", "", true);
                    }
                    else 
                    {
                        if (StringLibrary.Strings.IndexOf(w, "ADJ", 1) != -1)
                        {
                            w = StringLibrary.Strings.Replace(w, "ADJ", "", true);
                        }
                    }
                }
            }
            string final2 = "";
            bool accepted = false;
            while (accepted == false)
            {
                final2 = "";
                // The accepted length range is scaled from w's length by avglength. For example, a
                // 4-letter w with avglength 1.5 gives a minlength of 4.8 and a maxlength of max(5
                // + lengthadd, 7.5), so with lengthadd 0 only lengths 5 to 7 pass the check at the
                // end.
                double minlength = MathLibrary.Math.Max(2, StringLibrary.Strings.Length(w) * avglength * 0.8);
                // lengthadd is a member, not a local, so a raise made after many failures keeps
                // lifting this floor in later calls.
                double maxlength = MathLibrary.Math.Max(5 + lengthadd, StringLibrary.Strings.Length(w) * avglength * 1.25);
                // Recomputed on every attempt with a fresh random factor. For example, 3 runs, an
                // avgparts of 2 and a factor of 1.1 give 6.6. Findparts also adds any unknown
                // letters of w to vowellist here.
                double maxparts = Findparts(w) * avgparts * MathLibrary.Math.RandomDecimal(0.8, 1.25);
                // Records which kind of piece comes next: c means the next piece comes from cm or
                // ce, and v means it comes from vm or ve.
                string cv = "";
                bool prefix = false;
                bool suffix = false;
                // Index shared by the parallel lists Prefix and FixCV and both FixString lists.
                int syllnum = 0;
                // Entry wordindex of wordsym lists the indices allowed for this word; an empty
                // list means it gets no fixed piece.
                Collections.IntegerList wordsymcheck = (Collections.IntegerList)wordsym.GetValue(wordindex);
                // In about one attempt in a hundred, the recorded fix indices for entry wordindex
                // are ignored, and the word is built with no fixed prefix or suffix.
                if (wordsymcheck.Count > 0 && MathLibrary.Math.Random(1, 100) != 1)
                {
                    syllnum = wordsymcheck.Item(MathLibrary.Math.Random(1, wordsymcheck.Count));
                    // An index beyond Prefix leaves the retry loop at once, so the method returns
                    // the empty final2 set at the top of this attempt.
                    if (syllnum > Prefix.Count)
                    {
                        RuntimeLibrary.Shell.Alert("error, symcount and prefix count have dissimilar values", "Mivetec");
                        break;
                    }
                    // A value of 1 in Prefix puts the fixed piece at the start, and any other
                    // value puts it at the end.
                    if (Prefix.Item(syllnum) == 1)
                    {
                        prefix = true;
                    }
                    else
                    {
                        suffix = true;
                    }
                }
                // The opening kind is c with a chance of cs.Count out of cs.Count + vs.Count; for
                // example, 6 and 4 items give c six times in ten.
                if (MathLibrary.Math.Random(1, cs.Count + vs.Count) <= cs.Count)
                {
                    cv = "c";
                }
                else
                {
                    cv = "v";
                }
                // The prefix comes from FixString 2 when the drawn kind equals FixCV at syllnum,
                // and from FixString 1 when they differ; the suffix below uses the same rule. cv
                // then flips, so the middle pieces continue from the other kind.
                if (prefix == true)
                {
                    if (string.Equals(cv, "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        if (string.Equals(FixCV.Item(syllnum), "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(2);
                            final2 = temp.Item(syllnum);
                        }
                        else
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(1);
                            final2 = temp.Item(syllnum);
                        }
                        cv = "v";
                    }
                    else
                    {
                        if (string.Equals(FixCV.Item(syllnum), "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(1);
                            final2 = temp.Item(syllnum);
                        }
                        else
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(2);
                            final2 = temp.Item(syllnum);
                        }
                        cv = "c";
                    }
                }
                else
                {
                    // Without a prefix, the opening piece is drawn from cs or vs by the kind
                    // chosen above, and cv flips.
                    if (string.Equals(cv, "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        final2 = cs.Item(MathLibrary.Math.Random(1, cs.Count));
                        cv = "v";
                    }
                    else
                    {
                        final2 = vs.Item(MathLibrary.Math.Random(1, vs.Count));
                        cv = "c";
                    }
                }
                int a = 0;
                // heldback trims the number of middle pieces; when it is not below maxparts, no
                // middle pieces are added.
                int heldback = MathLibrary.Math.Random(0, 2);
                if (heldback < maxparts)
                {
                    // For example, a maxparts of 4.6 and a heldback of 1 allow a to run from 1 to
                    // 3, giving three middle pieces when no % turns up.
                    for (a = 1; a <= maxparts - heldback; a++)
                    {

                        // A c state appends a cm piece and moves to v.
                        if (string.Equals(cv, "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            cv = "v";


                            final2 += cm.Item(MathLibrary.Math.Random(1, cm.Count));
                            // A % anywhere in final2 is stripped everywhere, then one extra piece
                            // follows, weighted like the opening draw. A c draw appends a vs item
                            // and leaves cv at c, while a v draw appends a cs item and leaves cv
                            // at v.
                            if (StringLibrary.Strings.IndexOf(final2, "%", 1) != -1)
                            {
                                final2 = StringLibrary.Strings.Replace(final2, "%", "");
                                if (MathLibrary.Math.Random(1, cs.Count + vs.Count) <= cs.Count)
                                {
                                    cv = "c";
                                    // Redraws until an item contains no swaplist entry as a
                                    // substring; each entry found blanks temp, which forces
                                    // another draw.
                                    while (true)
                                    {
                                        string temp = vs.Item(MathLibrary.Math.Random(1, vs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                    // The extra piece counts as one more middle part, so a % piece
                                    // uses two steps of the loop.
                                    a += 1;
                                    continue;
                                }
                                else
                                {
                                    cv = "v";
                                    while (true)
                                    {
                                        string temp = cs.Item(MathLibrary.Math.Random(1, cs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                    a += 1;
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            // A v state appends a vm piece and moves to c, with the same %
                            // handling as the c branch.
                            cv = "c";

                            final2 += vm.Item(MathLibrary.Math.Random(1, vm.Count));
                            if (StringLibrary.Strings.IndexOf(final2, "%", 1) != -1)
                            {
                                final2 = StringLibrary.Strings.Replace(final2, "%", "");
                                if (MathLibrary.Math.Random(1, cs.Count + vs.Count) <= cs.Count)
                                {
                                    cv = "c";
                                    while (true)
                                    {
                                        string temp = vs.Item(MathLibrary.Math.Random(1, vs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                    a += 1;
                                    continue;
                                }
                                else
                                {
                                    cv = "v";
                                    while (true)
                                    {
                                        string temp = cs.Item(MathLibrary.Math.Random(1, cs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                    a += 1;
                                    continue;
                                }
                            }
                        }
                    }
                }
                // With a suffix, the FixString piece is the last piece, and no ce or ve piece is
                // added.
                if (suffix == true)
                {
                    if (string.Equals(cv, "v", System.StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        if (string.Equals(FixCV.Item(syllnum), "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(1);
                            final2 += temp.Item(syllnum);
                        }
                        else
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(2);
                            final2 += temp.Item(syllnum);
                        }
                    }
                    else
                    {
                        if (string.Equals(FixCV.Item(syllnum), "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(2);
                            final2 += temp.Item(syllnum);
                        }
                        else
                        {
                            Collections.StringList temp = (Collections.StringList)FixString.GetValue(1);
                            final2 += temp.Item(syllnum);
                        }
                    }
                }
                else
                {
                    // Without a suffix, the word ends on a ce piece with a chance of ce.Count out
                    // of ce.Count + ve.Count, and otherwise on a ve piece. A ce ending from state
                    // v first inserts a vm piece, and a ve ending from state c first inserts a cm
                    // piece.
                    if (MathLibrary.Math.Random(1, ce.Count + ve.Count) <= ce.Count)
                    {
                        if (string.Equals(cv, "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            final2 += ce.Item(MathLibrary.Math.Random(1, ce.Count));
                        }
                        else
                        {

                            final2 += vm.Item(MathLibrary.Math.Random(1, vm.Count));
                            // The % handling matches the middle loop, but the ce piece below is
                            // appended whatever the extra draw was.
                            if (StringLibrary.Strings.IndexOf(final2, "%", 1) != -1)
                            {
                                final2 = StringLibrary.Strings.Replace(final2, "%", "");
                                if (MathLibrary.Math.Random(1, cs.Count + vs.Count) <= cs.Count)
                                {
                                    cv = "c";
                                    while (true)
                                    {
                                        string temp = vs.Item(MathLibrary.Math.Random(1, vs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    cv = "v";
                                    while (true)
                                    {
                                        string temp = cs.Item(MathLibrary.Math.Random(1, cs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The ce piece always ends the word on this path.
                            final2 += ce.Item(MathLibrary.Math.Random(1, ce.Count));
                        }
                    }
                    else
                    {
                        if (string.Equals(cv, "c", System.StringComparison.CurrentCultureIgnoreCase) == true)
                        {

                            final2 += cm.Item(MathLibrary.Math.Random(1, cm.Count));
                            if (StringLibrary.Strings.IndexOf(final2, "%", 1) != -1)
                            {
                                final2 = StringLibrary.Strings.Replace(final2, "%", "");
                                if (MathLibrary.Math.Random(1, cs.Count + vs.Count) <= cs.Count)
                                {
                                    cv = "c";
                                    while (true)
                                    {
                                        string temp = vs.Item(MathLibrary.Math.Random(1, vs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    cv = "v";
                                    while (true)
                                    {
                                        string temp = cs.Item(MathLibrary.Math.Random(1, cs.Count));
                                        for (int d = 1; d <= swaplist.Count; d++)
                                        {
                                            if (StringLibrary.Strings.IndexOf(temp, swaplist.Item(d), 1) != -1)
                                            {
                                                temp = "";
                                            }
                                        }
                                        if (string.Equals(temp, "", System.StringComparison.CurrentCultureIgnoreCase) != true)
                                        {
                                            final2 += temp;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The ve piece ends the word whether or not a cm piece was inserted before
                        // it.
                        final2 += ve.Item(MathLibrary.Math.Random(1, ve.Count));
                    }
                }
                // To be accepted, a candidate needs more than one character, a length from
                // minlength to maxlength, and no earlier entry in addedlist. This makes each
                // accepted word differ from every word already stored there.
                if ((StringLibrary.Strings.Length(final2) > 1 && StringLibrary.Strings.Length(final2) >= minlength) && (StringLibrary.Strings.Length(final2) <= maxlength) && addedlist.Contains(final2) == false)
                {
                    accepted = true;
                    addedlist.Add(final2);
                    // fails counts rejections for the current word; on success it is added to
                    // totalfails and reset.
                    totalfails += fails;
                    fails = 0;
                    break;
                }
                else
                {
                    fails += 1;
                    // After each 10000 rejections in a row, the count is folded into totalfails,
                    // uberfails goes up, and lengthadd raises the floor of maxlength by one for
                    // the attempts that follow.
                    if (fails > 10000)
                    {
                        totalfails += fails;
                        fails = 0;
                        uberfails += 1;
                        lengthadd += 1;
                    }
                    // uberfails keeps its value between calls. Once it exceeds 10, the loop stops
                    // and returns the candidate just rejected, which may be too short, too long or
                    // already in addedlist.
                    if (uberfails > 10)
                    {
                        RuntimeLibrary.Shell.Status("Experiencing language difficulties");
                        break;
                    }
                }
            }
            return final2;
        }
    }
}
