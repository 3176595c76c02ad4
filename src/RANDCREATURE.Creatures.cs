/*
 * Generates a user-chosen number of random creature definitions as bracketed tag text and writes
 * them to creature_random_rc.txt, after putting header lines into the entity and language outputs.
 * For each creature it fills the member list ttl, whose first seven lines are placeholders (id,
 * name, description, color, caste name, tile, preference) that later steps overwrite by position
 * once the name, colors and description are known. Random rolls pick a rarity class, weighted tags
 * and word lists from tagdata, a body plan and a body-part string drawn from bplist, and then
 * tissues, sizes, ages, attacks, castes and colors, with local flags carrying facts from each
 * stage to the next. Descriptive words gather in the dsc lists and become one description sentence
 * at the end; the lines are then written out, and rare or civilized creatures are listed on the
 * drawing surface. The loop reads tagdata, bplist, entsphere and the color lists without filling
 * them, so they must hold entries before it starts.
 */
using System;
using System.Windows.Forms;
using KPL.Extensibility;

namespace RANDCREATURE
{
    public partial class RANDCREATURE
    {
        /// <summary>
        /// Marked through the KPL.Extensibility attribute as the program's entry point; Run drives
        /// the whole generation and never returns, because it ends in an endless delay loop after
        /// closing its files.
        /// </summary>
        [EntryPointMethod]
        public void Run()
        {
            // The minimum cluster size of the latest rare creature, set from its maximum in the
            // creature loop.
            double clusterSeed = 0;
            // Number of creatures to generate, read from the user and clamped to 10..1000 before
            // the loop.
            int creatureCount = 0;
            // Vertical pen position for the list of rare and civilized creatures printed on the
            // drawing surface; it grows by 12 for each printed line, so entries stack downward.
            int printY = 0;
            RuntimeLibrary.Shell.HideToolbar();
            // These setup calls run before any output line is written and before the loop reads
            // tagdata, bplist, entsphere and the color lists.
            RandomData();
            stuffinit();
            wordcrafterstart();
            RuntimeLibrary.Shell.SetWindowTitle("Mivetec's RandCreatures                                                                                                                                                                      ");
            // entityfile and DFLC are written here, but only creaturefile is created in this
            // method, so the other two must already be open at this point. Each output gets the
            // same four-line header shape: a name line, a blank line, an OBJECT line and another
            // blank line.
            entityfile.WriteLine("entity_random_rc");
            entityfile.WriteLine("");
            entityfile.WriteLine("[OBJECT:ENTITY]");
            entityfile.WriteLine("");
            // creaturefile is created here, before its header lines and before every creature line
            // written at the end of each loop pass.
            creaturefile = FileIO.FileIO.CreateTextFile("creature_random_rc.txt");
            DFLC.WriteLine("language_RANDOM");
            DFLC.WriteLine("");
            DFLC.WriteLine("[OBJECT:LANGUAGE]");
            DFLC.WriteLine("");
            FullBP();
            // The creature header goes first in creaturefile; each creature's block is appended
            // after it inside the loop.
            creaturefile.WriteLine("creature_random_rc");
            creaturefile.WriteLine("");
            creaturefile.WriteLine("[OBJECT:CREATURE]");
            creaturefile.WriteLine("");
            // The inner Min caps the answer at 1000 and the outer Max raises it to at least 10.
            // Example: 5 becomes 10, 2500 becomes 1000, and 250 is kept as is.
            creatureCount = (int)MathLibrary.Math.Max(10, MathLibrary.Math.Min(1000, ConsoleLibrary.Console.ReadInt("How many creatures would you like to gen? (10 - 1000)")));
            // Once the count is read, the console is hidden so that the drawing surface, with its
            // font and pen settings, carries the printed list of notable creatures.
            ConsoleLibrary.Console.Hide();
            RuntimeLibrary.Shell.Delay(1);
            DrawingLibrary.Drawing.Pen(false);
            DrawingLibrary.Drawing.SetFont("Comic Sans MS", 10, false, false, false);
            // Loopx is a member rather than a local, so its value is visible to other members
            // during each pass; it is also shown in the status bar as progress.
            for (Loopx = 1; Loopx <= creatureCount; Loopx++)
            {
                RuntimeLibrary.Shell.Status("Creature " + Loopx.ToString());
                // The dsc lists, ttl and flies are members rather than locals, so they are reset
                // at the start of each creature; without these clears, words, lines and the flight
                // flag would carry over from the previous creature into this one.
                dscSize.Clear();
                dscAdj.Clear();
                dscNoun.Clear();
                dscDesc.Clear();
                dscVerb.Clear();
                ttl.Clear();
                flies = false;
                // Behaviour flags set by tags from tagdata; they decide which sentences about
                // hunting, roaming and grazing go into the verb pool later.
                bool largePredator = false;
                bool meanderer = false;
                bool grazer = false;
                bool solitary = false;
                bool inGroups = false;
                // Candidate PREFSTRING phrases gathered from tag data, body plans, tissues and eye
                // colors; one is picked at random when slot 7 is filled.
                Collections.StringList preferences = new Collections.StringList();
                // Word used in the trunk sentence; grazers get "plants" and large predators
                // "prey", and because the predator assignment comes later, a creature that is both
                // ends up with "prey".
                string foodWord = "food";
                // The first random letter doubles as the initial tile; the tile is set again from
                // the crafted name near the end.
                string tileLetter = randomletter();
                // The id is "1" followed by eight uppercased random letters, the first being
                // tileLetter; for example tileLetter "a" and the rest "bcdefgh" give 1ABCDEFGH. It
                // names the CREATURE token and is passed to AddEntity for civilized creatures.
                string code = "1" + StringLibrary.Strings.ToUpperCase(tileLetter + randomletter() + randomletter() + randomletter() + randomletter() + randomletter() + randomletter() + randomletter());
                // From here ttl holds this creature's lines in output order. Its first seven
                // entries are fixed slots: 1 CREATURE id, 2 NAME, 3 DESCRIPTION, 4 COLOR, 5
                // CASTE_NAME, 6 CREATURE_TILE, 7 PREFSTRING. Later steps overwrite slots 2 to 7 by
                // number with SetItem, so nothing may be inserted before them and their order must
                // not change.
                ttl.Add("[CREATURE:CREATURE_" + code + "_RC]");
                // Provisional NAME built from the id; it is replaced by the crafted name once
                // WordCrafter has run.
                ttl.Add("\t[NAME:" + code + ":" + code + "s:" + code + "]");
                // Unfinished DESCRIPTION placeholder in slot 3; it is always replaced by a
                // complete line, either the assembled sentence or the fallback text.
                ttl.Add("\t[DESCRIPTION:");
                // Unfinished COLOR placeholder in slot 4; each covering branch of the color stage
                // writes a full COLOR line here.
                ttl.Add("\t[COLOR:");
                ttl.Add("\t[CASTE_NAME:" + code + ":" + code + "s:" + code + "]");
                ttl.Add("\t[CREATURE_TILE:'" + tileLetter + "']");
                // Unfinished PREFSTRING placeholder in slot 7; it is replaced either by the
                // duplicate-name text or by one entry of preferences.
                ttl.Add("\t[PREFSTRING:");
                ttl.Add("\t[NATURAL][LARGE_ROAMING]");
                // A 1..100 roll times 10 gives a pet value from 10 to 1000 in steps of ten; for
                // example a roll of 37 writes PETVALUE:370. Megabeasts add a second PETVALUE line
                // of their own.
                ttl.Add("\t[PETVALUE:" + (MathLibrary.Math.Random(1, 100) * 10).ToString() + "]");
                // ordinary stays true unless one of the two rare branches below clears it; many
                // later steps split on it, including size, cluster numbers and the extra pet and
                // alignment tags.
                bool ordinary = true;
                bool semiMegabeast = false;
                bool intelligent = false;
                bool opensDoors = false;
                bool equips = false;
                bool breathesFire = false;
                bool bronze = false;
                // Three chained rolls pick the class: a 1 on 1..33 makes an intelligent tool user;
                // otherwise a fresh 1 on 1..100 makes a semimegabeast; otherwise another fresh 1
                // on 1..100 makes a megabeast. Each else-if draws anew, so each later chance
                // applies only to creatures that missed the earlier ones.
                if (MathLibrary.Math.Random(1, 33) == 1)
                {
                    // This is the only place equips becomes true, so only creatures from this
                    // branch can become civilized. The branch leaves ordinary true, so these
                    // creatures still take ordinary sizes and the ordinary-only rules.
                    ttl.Add("\t[CANOPENDOORS][EQUIPS][INTELLIGENT]");
                    opensDoors = true;
                    equips = true;
                    intelligent = true;
                }
                else if (MathLibrary.Math.Random(1, 100) == 1)
                {
                    // Semimegabeasts clear ordinary and set semiMegabeast, which later selects
                    // their size range and the label printed for them.
                    ordinary = false;
                    semiMegabeast = true;
                    ttl.Add("\t[SEMIMEGABEAST][DIFFICULTY:5]");
                    ttl.Add("\t\t[ATTACK_TRIGGER:50:5000:50000]");
                    ttl.Add("\t[CAN_LEARN][CAN_SPEAK][CANOPENDOORS][EQUIPS][FANCIFUL]");
                    ttl.Add("\t[BUILDINGDESTROYER:2]");
                    // Two to six spheres are drawn from entsphere with replacement, so the same
                    // sphere can appear more than once.
                    int sphereCount = MathLibrary.Math.Random(2, 6);
                    for (int sphere = 1; sphere <= sphereCount; sphere++)
                    {
                        ttl.Add("\t[SPHERE:" + entsphere.Item(MathLibrary.Math.Random(1, entsphere.Count)) + "]");
                    }
                    // Rolls of 2, 3 or 4 give a simple burrow; only a 1 gives the labyrinth lair
                    // with its fixed skill, attribute and habit block.
                    if (MathLibrary.Math.Random(1, 4) != 1)
                    {
                        ttl.Add("\t[LAIR:SIMPLE_BURROW:100]");
                    }
                    else
                    {
                        ttl.Add("\t[NATURAL_SKILL:WRESTLING:6]");
                        ttl.Add("\t[NATURAL_SKILL:BITE:3]");
                        ttl.Add("\t[NATURAL_SKILL:GRASP_STRIKE:6]");
                        ttl.Add("\t[NATURAL_SKILL:STANCE_STRIKE:6]");
                        ttl.Add("\t[NATURAL_SKILL:MELEE_COMBAT:8]");
                        ttl.Add("\t[NATURAL_SKILL:DODGING:6]");
                        ttl.Add("\t[NATURAL_SKILL:AXE:8]");
                        ttl.Add("\t[NATURAL_SKILL:SWORD:8]");
                        ttl.Add("\t[NATURAL_SKILL:DAGGER:8]");
                        ttl.Add("\t[NATURAL_SKILL:PIKE:8]");
                        ttl.Add("\t[NATURAL_SKILL:MACE:8]");
                        ttl.Add("\t[NATURAL_SKILL:HAMMER:8]");
                        ttl.Add("\t[NATURAL_SKILL:WHIP:8]");
                        ttl.Add("\t[NATURAL_SKILL:SPEAR:8]");
                        ttl.Add("\t[NATURAL_SKILL:SITUATIONAL_AWARENESS:12]");
                        // The attribute ranges use one fixed seven-value band for all body and
                        // mental attributes, except memory and spatial sense, whose band sits 1000
                        // higher.
                        ttl.Add("\t[PHYS_ATT_RANGE:STRENGTH:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[PHYS_ATT_RANGE:TOUGHNESS:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[PHYS_ATT_RANGE:AGILITY:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[PHYS_ATT_RANGE:ENDURANCE:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[PHYS_ATT_RANGE:RECUPERATION:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[PHYS_ATT_RANGE:DISEASE_RESISTANCE:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[MENT_ATT_RANGE:FOCUS:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[MENT_ATT_RANGE:WILLPOWER:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[MENT_ATT_RANGE:MEMORY:2000:2100:2150:2250:2350:2550:3250]");
                        ttl.Add("\t[MENT_ATT_RANGE:SPATIAL_SENSE:2000:2100:2150:2250:2350:2550:3250]");
                        ttl.Add("\t[MENT_ATT_RANGE:KINESTHETIC_SENSE:1000:1100:1150:1250:1350:1550:2250]");
                        ttl.Add("\t[LAIR:LABYRINTH:100]");
                        ttl.Add("\t[LAIR_HUNTER]");
                        ttl.Add("\t[LAIR_HUNTER_SPEECH:lair_hunter_minotaur.txt]");
                        ttl.Add("\t[HABIT_NUM:TEST_ALL]");
                        ttl.Add("\t[HABIT:GRIND_BONE_MEAL:100]");
                        ttl.Add("\t[HABIT:EAT_BONE_PORRIDGE:100]");
                        ttl.Add("\t[HABIT:USE_ANY_MELEE_WEAPON:100]");
                    }
                }
                else if (MathLibrary.Math.Random(1, 100) == 1)
                {
                    // Megabeasts clear ordinary but leave semiMegabeast false, and that pair of
                    // values is how the size and print steps tell them apart.
                    ordinary = false;
                    // A 0..3 roll gives the higher difficulty only on 1; the other three results
                    // take the lower one.
                    if (MathLibrary.Math.Random(0, 3) == 1)
                    {
                        ttl.Add("\t[MEGABEAST][DIFFICULTY:15] 11 Or higher does Not Get assigned As adv mode quests");
                    }
                    else
                    {
                        ttl.Add("\t[MEGABEAST][DIFFICULTY:10] 11 Or higher does Not Get assigned As adv mode quests");
                    }
                    ttl.Add("\t\t[ATTACK_TRIGGER:80:10000:100000]");
                    ttl.Add("\t[FANCIFUL][LARGE_PREDATOR][LIKES_FIGHTING][NOFEAR][NOEXERT]");
                    ttl.Add("\t[FREQUENCY:5]");
                    ttl.Add("\t[GRASSTRAMPLE:50]");
                    ttl.Add("\t[PETVALUE:10000]");
                    ttl.Add("\t[PET_EXOTIC][TRAINABLE][MOUNT_EXOTIC]");
                    // Megabeasts draw two or three spheres, again with replacement.
                    int sphereCount = MathLibrary.Math.Random(2, 3);
                    for (int sphere = 1; sphere <= sphereCount; sphere++)
                    {
                        ttl.Add("\t[SPHERE:" + entsphere.Item(MathLibrary.Math.Random(1, entsphere.Count)) + "]");
                    }
                    // Even odds of adding immunity to stun and pain.
                    if (MathLibrary.Math.Random(0, 1) == 1)
                    {
                        ttl.Add("\t[NOSTUN][NOPAIN]");
                    }
                    // lairRoll 1 gives a wilderness lair, 2 a shrine, and 3 or 4 a simple burrow.
                    int lairRoll = MathLibrary.Math.Random(1, 4);
                    if (lairRoll == 1)
                    {
                        ttl.Add("\t[LAIR:WILDERNESS_LOCATION:100]");
                    }
                    else if (lairRoll == 2)
                    {
                        ttl.Add("\t[LAIR:SHRINE:100]");
                    }
                    else
                    {
                        ttl.Add("\t[LAIR:SIMPLE_BURROW:100]");
                    }
                    // lairRoll is redrawn to pick a behaviour package: 1 wealth-collecting with
                    // high willpower, 3 lair hunter, 4 giant nest, and 2 adds nothing.
                    lairRoll = MathLibrary.Math.Random(1, 4);
                    if (lairRoll == 1)
                    {
                        ttl.Add("\t[MENT_ATT_RANGE:WILLPOWER:3000:3500:3750:4000:4250:4500:5000]");
                        ttl.Add("\t[HABIT_NUM:TEST_ALL]");
                        ttl.Add("\t[HABIT:COLLECT_WEALTH:100]");
                        ttl.Add("\t[NATURAL_SKILL:BITE:6]");
                        ttl.Add("\t[NATURAL_SKILL:GRASP_STRIKE:6]");
                        ttl.Add("\t[NATURAL_SKILL:RANGED_COMBAT:6]");
                        ttl.Add("\t[NATURAL_SKILL:MELEE_COMBAT:6]");
                        ttl.Add("\t[NATURAL_SKILL:DODGING:6]");
                        ttl.Add("\t[NATURAL_SKILL:SITUATIONAL_AWARENESS:6]");
                    }
                    else if (lairRoll == 3)
                    {
                        ttl.Add("\t[LAIR_HUNTER]");
                        ttl.Add("\t[NATURAL_SKILL:BITE:6]");
                        ttl.Add("\t[NATURAL_SKILL:GRASP_STRIKE:6]");
                        ttl.Add("\t[NATURAL_SKILL:MELEE_COMBAT:6]");
                        ttl.Add("\t[NATURAL_SKILL:DODGING:6]");
                        ttl.Add("\t[NATURAL_SKILL:SITUATIONAL_AWARENESS:14]");
                    }
                    else if (lairRoll == 4)
                    {
                        ttl.Add("\t[HABIT_NUM:TEST_ALL]");
                        ttl.Add("\t[HABIT:GIANT_NEST:100]");
                        ttl.Add("\t[NATURAL_SKILL:BITE:6]");
                        ttl.Add("\t[NATURAL_SKILL:STANCE_STRIKE:6]");
                        ttl.Add("\t[NATURAL_SKILL:MELEE_COMBAT:6]");
                        ttl.Add("\t[NATURAL_SKILL:DODGING:6]");
                        ttl.Add("\t[NATURAL_SKILL:SITUATIONAL_AWARENESS:6]");
                    }
                    // specialRoll 4 gives fire breath, 3 makes the body bronze, and 1 or 2 add
                    // nothing special.
                    int specialRoll = MathLibrary.Math.Random(1, 4);
                    if (specialRoll == 4)
                    {
                        // breathesFire is read again after the castes, where it adds the
                        // heat-resistant material block the fire breath needs.
                        breathesFire = true;
                        ttl.Add("\t[CAN_DO_INTERACTION:MATERIAL_EMISSION]");
                        ttl.Add("\t\t[CDI:ADV_NAME:Breath fire]");
                        ttl.Add("\t\t[CDI:USAGE_HINT:ATTACK]");
                        ttl.Add("\t\t[CDI:BP_REQUIRED:BY_CATEGORY:MOUTH]");
                        ttl.Add("\t\t[CDI:FLOW:DRAGONFIRE]");
                        ttl.Add("\t\t[CDI:TARGET:C:LINE_OF_SIGHT]");
                        ttl.Add("\t\t[CDI:TARGET_RANGE:C:15]");
                        ttl.Add("\t\t[CDI:MAX_TARGET_NUMBER:C:1]");
                        ttl.Add("\t\t[CDI:WAIT_PERIOD:50]");
                        ttl.Add("\t[FIREIMMUNE_SUPER]");
                    }
                    else if (specialRoll == 3)
                    {
                        // bronze is read in the tissue stage, where it replaces every other tissue
                        // plan with a bronze layer and a statue corpse.
                        bronze = true;
                        ttl.Add("\t[NOT_BUTCHERABLE]");
                    }
                }
                // The pet, mount, glow and training tags below apply only to the two rare classes;
                // ordinary creatures get none of them from this block.
                if (!ordinary)
                {
                    // Each condition draws a fresh number from 0..277, so the threshold sets the
                    // rough odds; PET and PET_EXOTIC are alternatives, while mount, glow and
                    // training are rolled on their own.
                    if (MathLibrary.Math.Random(0, 277) < 61)
                    {
                        ttl.Add("\t[PET]");
                    }
                    else if (MathLibrary.Math.Random(0, 277) < 303)
                    {
                        ttl.Add("\t[PET_EXOTIC]");
                    }
                    if (MathLibrary.Math.Random(0, 277) < 150)
                    {
                        ttl.Add("\t[MOUNT_EXOTIC]");
                        // Mountability and war training also add a sentence fragment to the verb
                        // pool, so the description can mention them.
                        dscVerb.Add("can be ridden");
                    }
                    if (MathLibrary.Math.Random(0, 277) < 4)
                    {
                        // The glow color's first value is a random 1..7; the other two values are
                        // fixed.
                        ttl.Add("\t[GLOWTILE:9][GLOWCOLOR:" + MathLibrary.Math.Random(1, 7).ToString() + ":0:1]");
                    }
                    if (MathLibrary.Math.Random(0, 277) < 28)
                    {
                        ttl.Add("\t[TRAINABLE]");
                        dscVerb.Add("can be trained for war");
                    }
                }
                // Body facts passed between stages. bones, cartilage and hairy start true and can
                // only be switched off by tissue rolls; the others start false and are switched on
                // by the chosen body plan, the parts or the tag data.
                bool horn = false;
                bool tusks = false;
                bool hooves = false;
                bool bones = true;
                bool cartilage = true;
                bool hairy = true;
                bool feathers = false;
                bool ribcage = false;
                bool spine = false;
                bool teeth = false;
                bool joints = false;
                bool fingers = false;
                bool toes = false;
                bool heart = false;
                bool throat = false;
                bool hasFeet = false;
                bool hasHands = false;
                bool brain = false;
                bool eyes = false;
                bool skull = false;
                bool handlikeFeet = false;
                // Eye tally: paired-eye parts add 2 and each body-eye part adds 1; stripping the
                // head takes 2 back. The color stage uses it to decide between a plural and a
                // singular eye layer.
                int eyeCount = 0;
                bool mane = false;
                // Name of the liquid a WET creature is made of; empty unless that covering is
                // chosen, and read again for the tissue noun in the color stage.
                string slimeName = "";
                bool nose = false;
                bool ears = false;
                bool chitinBones = false;
                bool amphibious = false;
                bool likesFighting = false;
                bool beak = false;
                bool talons = false;
                bool headedBody = false;
                bool hasMouth = false;
                bool clawedToes = false;
                bool nailedToes = false;
                bool pincers = false;
                bool proboscis = false;
                bool clawedFingers = false;
                bool nailedFingers = false;
                bool toeNailAttack = false;
                bool toeClawAttack = false;
                // Set only when intelligent, opensDoors and equips are all true after the tag
                // pass; it strips pet tags and allows an entity to be added for the creature.
                bool civilized = false;
                // True while the most recent rolled header succeeded; word lines in tagdata are
                // used only while it is true, and a '?' header is taken only while it is false.
                bool tagActive = false;
                // Counts how many CURIOUSBEAST tags were added; one tag gives a specific sentence,
                // two or more give a general one.
                int curiousCount = 0;
                string curiousHabit = "";
                // pendingGroup and groupLines collect a run of '+' alternatives in tagdata until
                // the next plain word line, at which point one of them is chosen.
                bool pendingGroup = false;
                Collections.StringList groupLines = new Collections.StringList();
                // Walks tagdata in order (indices 1..Count); the result depends on line order,
                // because tagActive and the '+' group state carry from one line to the next.
                for (int tagIndex = 1; tagIndex <= tagdata.Count; tagIndex++)
                {
                    string tagLine = tagdata.Item(tagIndex);
                    // Lines starting with '!' or '?' are tag headers; all other lines are word
                    // lines or are skipped.
                    if (StringLibrary.Strings.StartsWith(tagLine, "!") || StringLibrary.Strings.StartsWith(tagLine, "?"))
                    {
                        bool useTag = false;
                        // This first split keeps the marker on the first field; it is only used to
                        // reach the third field, which holds the flags.
                        System.Array tagFields = StringLibrary.Strings.Split(tagLine, ";");
                        // A '?' header is taken only when tagActive is false, that is, when no
                        // header has run yet or the last rolled one failed. While tagActive is
                        // true, the '?' header is passed over and the state is left as it is.
                        if (StringLibrary.Strings.StartsWith(tagLine, "?"))
                        {
                            if (!tagActive)
                            {
                                tagActive = true;
                                useTag = true;
                            }
                        }
                        else
                        {
                            // A '!' header is always a candidate, whatever the previous headers
                            // did.
                            useTag = true;
                        }
                        // The length check guards the read of the third field; headers with only a
                        // tag and a chance have no flags.
                        if (RuntimeLibrary.Shell.ArrayLength(tagFields) > 2)
                        {
                            string tagFlags = (string)tagFields.GetValue(3);
                            // IndexOf returns -1 when the flag text is absent. A header whose
                            // flags contain M is never rolled for megabeasts or semimegabeasts.
                            if (StringLibrary.Strings.IndexOf(tagFlags, "M", 1) != -1 && !ordinary)
                            {
                                useTag = false;
                            }
                        }
                        if (useTag)
                        {
                            // tagActive is set before the roll; a failed roll clears it again
                            // below.
                            tagActive = true;
                            // The marker is stripped before the real split, so the tag becomes the
                            // first field and the chance the second. Example: "![GRAZER];300;M"
                            // gives the tag [GRAZER] and the chance 300.
                            tagLine = StringLibrary.Strings.Remove(tagLine, 1, 1);
                            System.Array tagParts = StringLibrary.Strings.Split(tagLine, ";");
                            // The chance field is out of 1000: with a chance of 300, rolls 1..300
                            // add the tag and rolls 301..1000 do not.
                            int chance = MathLibrary.Math.Random(1, 1000);
                            if (chance <= RuntimeLibrary.Shell.ConvertToInteger((string)tagParts.GetValue(2)))
                            {
                                string tag = (string)tagParts.GetValue(1);
                                // The tag text is copied into the creature as it stands in
                                // tagdata, with one leading tab.
                                ttl.Add("\t" + tag);
                                // Matching is case-insensitive and needs the whole tag text,
                                // brackets included; a tag with extra parameters in its text
                                // matches none of these and only appears in the output.
                                if (string.Equals(tag, "[AMPHIBIOUS]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    amphibious = true;
                                }
                                else if (string.Equals(tag, "[INTELLIGENT]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    intelligent = true;
                                }
                                else if (string.Equals(tag, "[CANOPENDOORS]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    opensDoors = true;
                                }
                                else if (string.Equals(tag, "[CURIOUSBEAST_EATER]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Each CURIOUSBEAST tag bumps the count, and the habit phrase
                                    // kept is the last one seen; it is only used when exactly one
                                    // such tag was added.
                                    curiousCount++;
                                    curiousHabit = "eating the provisions of outposts";
                                }
                                else if (string.Equals(tag, "[CURIOUSBEAST_GUZZLER]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    curiousCount++;
                                    curiousHabit = "drinking the provisions of outposts";
                                }
                                else if (string.Equals(tag, "[CURIOUSBEAST_ITEM]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    curiousCount++;
                                    curiousHabit = "stealing items from outposts";
                                }
                                else if (string.Equals(tag, "[EXTRAVISION]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // EXTRAVISION from tag data marks eyes as present, and the
                                    // eyes flag is what the later check reads before adding
                                    // EXTRAVISION for an eyeless body.
                                    eyes = true;
                                }
                                else if (string.Equals(tag, "[FLIER]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    flies = true;
                                }
                                else if (string.Equals(tag, "[GRAZER]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    grazer = true;
                                }
                                else if (string.Equals(tag, "[LARGE_PREDATOR]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    largePredator = true;
                                }
                                else if (string.Equals(tag, "[LIKES_FIGHTING]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    likesFighting = true;
                                }
                                else if (string.Equals(tag, "[MEANDERER]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    meanderer = true;
                                }
                                else if (string.Equals(tag, "[NO_THOUGHT_CENTER_FOR_MOVEMENT]", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // brain here feeds the later !brain check, which is the step
                                    // that adds this same tag for bodies without a thought center.
                                    brain = true;
                                }
                            }
                            else
                            {
                                // A failed roll turns tagActive off, so the word lines under this
                                // header are skipped and the next '?' header becomes eligible.
                                tagActive = false;
                            }
                        }
                    }
                    else
                    {
                        // Comment lines starting with //, empty lines and lines starting with a
                        // space are ignored; any other line counts as a word line.
                        bool skipLine = StringLibrary.Strings.StartsWith(tagLine, "//")
                            || string.Equals(tagLine, "", StringComparison.CurrentCultureIgnoreCase)
                            || StringLibrary.Strings.StartsWith(tagLine, " ");
                        // Word lines apply only while the last rolled header succeeded, so their
                        // words belong to a tag this creature actually received.
                        if (!skipLine && tagActive)
                        {
                            // Tabs are removed anywhere in the line, so tagdata can indent word
                            // lines under their header.
                            tagLine = StringLibrary.Strings.Replace(tagLine, "\t", "");
                            // A '+' line does not add words directly; it joins a pool of
                            // alternatives.
                            if (StringLibrary.Strings.StartsWith(tagLine, "+"))
                            {
                                pendingGroup = true;
                                // The '+' marker is dropped, as the tag lines drop theirs.
                                groupLines.Add(StringLibrary.Strings.Remove(tagLine, 1, 1));
                            }
                            else
                            {
                                System.Array words;
                                // When a '+' run is pending, this closing line is not parsed
                                // itself: one random line from the pool is split instead, and the
                                // pool is emptied for the next run.
                                if (pendingGroup)
                                {
                                    pendingGroup = false;
                                    words = StringLibrary.Strings.Split(groupLines.Item(MathLibrary.Math.Random(1, groupLines.Count)), ":");
                                    groupLines.Clear();
                                }
                                else
                                {
                                    words = StringLibrary.Strings.Split(tagLine, ":");
                                }
                                // The first colon field names the word kind; any other kind is
                                // ignored.
                                string kind = (string)words.GetValue(1);
                                bool isAdj = string.Equals(kind, "adj", StringComparison.CurrentCultureIgnoreCase);
                                bool isNoun = string.Equals(kind, "noun", StringComparison.CurrentCultureIgnoreCase);
                                bool isVerb = string.Equals(kind, "verb", StringComparison.CurrentCultureIgnoreCase);
                                bool isPref = string.Equals(kind, "pref", StringComparison.CurrentCultureIgnoreCase);
                                bool isDesc = string.Equals(kind, "desc", StringComparison.CurrentCultureIgnoreCase);
                                if (isAdj || isNoun || isVerb || isPref || isDesc)
                                {
                                    // One word is drawn from fields 2 to the last. Example:
                                    // "adj:red:blue:X" gives red, blue or X, and X means no word
                                    // is added, which lets a line add nothing some of the time.
                                    string word = (string)words.GetValue(MathLibrary.Math.Random(2, RuntimeLibrary.Shell.ArrayLength(words)));
                                    if (!string.Equals(word, "X", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        if (isAdj)
                                        {
                                            dscAdj.Add(word);
                                        }
                                        else if (isNoun)
                                        {
                                            dscNoun.Add(word);
                                        }
                                        else if (isVerb)
                                        {
                                            dscVerb.Add(word);
                                        }
                                        else if (isPref)
                                        {
                                            // pref words go to preferences rather than the
                                            // description lists, so they can only appear in the
                                            // PREFSTRING.
                                            preferences.Add(word);
                                        }
                                        else
                                        {
                                            dscDesc.Add(word);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Two or more curious tags give generic raiding wording; exactly one gives the
                // habit recorded for that tag.
                if (curiousCount > 1)
                {
                    dscVerb.Add("is fond of raiding the supplies of outposts");
                    dscVerb.Add("is a very curious creature");
                }
                else if (curiousCount == 1)
                {
                    dscVerb.Add("is a very curious creature");
                    dscVerb.Add("is fond of " + curiousHabit);
                }
                if (intelligent && opensDoors && equips)
                {
                    // equips is only set in the intelligent-tool-user branch, and that branch
                    // keeps ordinary true, so every civilized creature is also ordinary.
                    civilized = true;
                }
                // Flight and fighting produce predator wording for large predators and defensive
                // wording for everything else.
                if (largePredator)
                {
                    if (flies)
                    {
                        dscVerb.Add("hunts its prey through flight");
                    }
                    if (likesFighting)
                    {
                        dscVerb.Add("likes to kill passing creatures");
                    }
                }
                else
                {
                    if (flies)
                    {
                        dscVerb.Add("flies to escape enemies");
                    }
                    if (likesFighting)
                    {
                        dscVerb.Add("likes to fight passing creatures");
                    }
                }
                // foodWord is read only by the trunk sentence; the predator check comes second, so
                // it takes precedence over grazing.
                if (grazer)
                {
                    foodWord = "plants";
                }
                if (largePredator)
                {
                    foodWord = "prey";
                }
                // bodyRoll is reused for several unrelated rolls below (body plan, tissue plan,
                // toes, fingers, appearance); each use draws a fresh value first.
                int bodyRoll = 0;
                if (!ordinary)
                {
                    // Maximum cluster size for rare creatures, 1..10; ordinary creatures write no
                    // CLUSTER_NUMBER or POPULATION_NUMBER.
                    double clusterMax = MathLibrary.Math.Random(1, 10);
                    // The minimum cluster size is the maximum divided by a random 1..5 and
                    // rounded, so it is never above the maximum. Rounding can reach 0, so
                    // Max(...,1) keeps it at least 1. For example, 8/2 gives [CLUSTER_NUMBER:4:8].
                    clusterSeed = MathLibrary.Math.Max(MathLibrary.Math.Round(clusterMax / MathLibrary.Math.RandomDecimal(1, 5)), 1);
                    // A minimum cluster of 1 marks the creature as solitary, and solitary is
                    // checked before inGroups when the group sentences are chosen.
                    if (clusterSeed == 1)
                    {
                        solitary = true;
                    }
                    // Population maximum 3..50, with the minimum set to the maximum divided by a
                    // random 1.5..2.5 and rounded; for example 30 divided by 2 writes
                    // POPULATION_NUMBER:15:30.
                    double population = MathLibrary.Math.Random(3, 50);
                    ttl.Add("\t[POPULATION_NUMBER:" + MathLibrary.Math.Round(population / MathLibrary.Math.RandomDecimal(1.5, 2.5)).ToString() + ":" + population.ToString() + "]");
                    ttl.Add("\t[CLUSTER_NUMBER:" + clusterSeed.ToString() + ":" + clusterMax.ToString() + "]");
                    // Only a minimum above 7 or between 2 and 3 adds group wording; a minimum of 1
                    // or of 4..7 adds none here.
                    if (clusterSeed > 7)
                    {
                        if (MathLibrary.Math.Random(0, 1) == 1)
                        {
                            dscVerb.Add("is dangerous when encountered in large numbers");
                        }
                        else
                        {
                            dscVerb.Add("travels in large groups");
                        }
                    }
                    else if (clusterSeed < 4 && clusterSeed > 1)
                    {
                        if (MathLibrary.Math.Random(0, 1) == 1)
                        {
                            dscVerb.Add("tends to keep largely to itself");
                        }
                        else
                        {
                            dscVerb.Add("forms small, close-knit groups");
                        }
                    }
                    // A maximum above 1 marks group living; a maximum of exactly 1 instead passes
                    // the calling and caller words to AdjectiveOrNoun.
                    if (clusterMax > 1)
                    {
                        inGroups = true;
                    }
                    else
                    {
                        AdjectiveOrNoun("calling", "caller");
                    }
                }
                // ttl's length is recorded so that the code can tell afterwards whether any biome
                // line was added.
                int biomeStart = ttl.Count;
                // Either a subterranean chasm with a depth range, or any mix of surface biomes,
                // never both.
                if (MathLibrary.Math.Random(0, 277) < 17)
                {
                    ttl.Add("\t[BIOME:SUBTERRANEAN_CHASM]");
                    // Depth is 1..3 and the upper depth adds 0..2 to it; for example 2 plus 1
                    // writes UNDERGROUND_DEPTH:2:3.
                    int depth = MathLibrary.Math.Random(1, 3);
                    ttl.Add("\t[UNDERGROUND_DEPTH:" + depth.ToString() + ":" + (depth + MathLibrary.Math.Random(0, 2)).ToString() + "]");
                }
                else
                {
                    // Each surface biome is an independent draw from 0..277 against its own
                    // threshold, so a creature may get several biomes or none.
                    if (MathLibrary.Math.Random(0, 277) < 2) ttl.Add("\t[BIOME:ALL_MAIN]");
                    if (MathLibrary.Math.Random(0, 277) < 9) ttl.Add("\t[BIOME:ANY_LAND]");
                    if (MathLibrary.Math.Random(0, 277) < 18) ttl.Add("\t[BIOME:ANY_OCEAN]");
                    if (MathLibrary.Math.Random(0, 277) < 6) ttl.Add("\t[BIOME:ANY_LAKE]");
                    if (MathLibrary.Math.Random(0, 277) < 4) ttl.Add("\t[BIOME:ANY_TEMPERATE_LAKE]");
                    if (MathLibrary.Math.Random(0, 277) < 5) ttl.Add("\t[BIOME:ANY_RIVER]");
                    if (MathLibrary.Math.Random(0, 277) < 2) ttl.Add("\t[BIOME:ANY_TEMPERATE_RIVER]");
                    if (MathLibrary.Math.Random(0, 277) < 11) ttl.Add("\t[BIOME:ANY_POOL]");
                    if (MathLibrary.Math.Random(0, 277) < 28) ttl.Add("\t[BIOME:NOT_FREEZING]");
                    if (MathLibrary.Math.Random(0, 277) < 53) ttl.Add("\t[BIOME:ANY_TEMPERATE]");
                    if (MathLibrary.Math.Random(0, 277) < 31) ttl.Add("\t[BIOME:ANY_TROPICAL]");
                    if (MathLibrary.Math.Random(0, 277) < 6) ttl.Add("\t[BIOME:ANY_FOREST]");
                    if (MathLibrary.Math.Random(0, 277) < 9) ttl.Add("\t[BIOME:ANY_SHRUBLAND]");
                    if (MathLibrary.Math.Random(0, 277) < 11) ttl.Add("\t[BIOME:ANY_GRASSLAND]");
                    if (MathLibrary.Math.Random(0, 277) < 9) ttl.Add("\t[BIOME:ANY_SAVANNA]");
                    if (MathLibrary.Math.Random(0, 277) < 38) ttl.Add("\t[BIOME:ANY_TEMPERATE_FOREST]");
                    if (MathLibrary.Math.Random(0, 277) < 22) ttl.Add("\t[BIOME:ANY_TROPICAL_FOREST]");
                    if (MathLibrary.Math.Random(0, 277) < 9) ttl.Add("\t[BIOME:ANY_WETLAND]");
                    if (MathLibrary.Math.Random(0, 277) < 4) ttl.Add("\t[BIOME:ANY_TEMPERATE_WETLAND]");
                    if (MathLibrary.Math.Random(0, 277) < 3) ttl.Add("\t[BIOME:ANY_TROPICAL_WETLAND]");
                    if (MathLibrary.Math.Random(0, 277) < 2) ttl.Add("\t[BIOME:ANY_TEMPERATE_MARSH]");
                    if (MathLibrary.Math.Random(0, 277) < 1) ttl.Add("\t[BIOME:ANY_TROPICAL_SWAMP]");
                    if (MathLibrary.Math.Random(0, 277) < 2) ttl.Add("\t[BIOME:ANY_TEMPERATE_SWAMP]");
                    if (MathLibrary.Math.Random(0, 277) < 27) ttl.Add("\t[BIOME:ANY_DESERT]");
                    if (MathLibrary.Math.Random(0, 277) < 17) ttl.Add("\t[BIOME:MOUNTAIN]");
                    if (MathLibrary.Math.Random(0, 277) < 4) ttl.Add("\t[BIOME:GLACIER]");
                    if (MathLibrary.Math.Random(0, 277) < 17) ttl.Add("\t[BIOME:TUNDRA]");
                    if (MathLibrary.Math.Random(0, 277) < 4) ttl.Add("\t[BIOME:SWAMP_TEMPERATE_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 17) ttl.Add("\t[BIOME:SWAMP_TEMPERATE_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 9) ttl.Add("\t[BIOME:MARSH_TEMPERATE_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 7) ttl.Add("\t[BIOME:MARSH_TEMPERATE_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 8) ttl.Add("\t[BIOME:SWAMP_TROPICAL_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 7) ttl.Add("\t[BIOME:SWAMP_TROPICAL_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 11) ttl.Add("\t[BIOME:SWAMP_MANGROVE]");
                    if (MathLibrary.Math.Random(0, 277) < 7) ttl.Add("\t[BIOME:MARSH_TROPICAL_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 6) ttl.Add("\t[BIOME:MARSH_TROPICAL_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 20) ttl.Add("\t[BIOME:FOREST_TAIGA]");
                    if (MathLibrary.Math.Random(0, 277) < 3) ttl.Add("\t[BIOME:FOREST_TEMPERATE_CONIFER]");
                    if (MathLibrary.Math.Random(0, 277) < 9) ttl.Add("\t[BIOME:FOREST_TEMPERATE_BROADLEAF]");
                    if (MathLibrary.Math.Random(0, 277) < 5) ttl.Add("\t[BIOME:FOREST_TROPICAL_CONIFER]");
                    if (MathLibrary.Math.Random(0, 277) < 7) ttl.Add("\t[BIOME:FOREST_TROPICAL_DRY_BROADLEAF]");
                    if (MathLibrary.Math.Random(0, 277) < 25) ttl.Add("\t[BIOME:FOREST_TROPICAL_MOIST_BROADLEAF]");
                    if (MathLibrary.Math.Random(0, 277) < 27) ttl.Add("\t[BIOME:GRASSLAND_TEMPERATE]");
                    if (MathLibrary.Math.Random(0, 277) < 25) ttl.Add("\t[BIOME:SAVANNA_TEMPERATE]");
                    if (MathLibrary.Math.Random(0, 277) < 30) ttl.Add("\t[BIOME:SHRUBLAND_TEMPERATE]");
                    if (MathLibrary.Math.Random(0, 277) < 23) ttl.Add("\t[BIOME:GRASSLAND_TROPICAL]");
                    if (MathLibrary.Math.Random(0, 277) < 27) ttl.Add("\t[BIOME:SAVANNA_TROPICAL]");
                    if (MathLibrary.Math.Random(0, 277) < 30) ttl.Add("\t[BIOME:SHRUBLAND_TROPICAL]");
                    if (MathLibrary.Math.Random(0, 277) < 5) ttl.Add("\t[BIOME:DESERT_BADLAND]");
                    if (MathLibrary.Math.Random(0, 277) < 5) ttl.Add("\t[BIOME:DESERT_ROCK]");
                    if (MathLibrary.Math.Random(0, 277) < 5) ttl.Add("\t[BIOME:DESERT_SAND]");
                    if (MathLibrary.Math.Random(0, 277) < 31) ttl.Add("\t[BIOME:OCEAN_TROPICAL]");
                    if (MathLibrary.Math.Random(0, 277) < 39) ttl.Add("\t[BIOME:OCEAN_TEMPERATE]");
                    if (MathLibrary.Math.Random(0, 277) < 22) ttl.Add("\t[BIOME:OCEAN_ARCTIC]");
                    if (MathLibrary.Math.Random(0, 277) < 3) ttl.Add("\t[BIOME:POOL_TEMPERATE_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 2) ttl.Add("\t[BIOME:POOL_TEMPERATE_BRACKISHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 1) ttl.Add("\t[BIOME:POOL_TROPICAL_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 1) ttl.Add("\t[BIOME:POOL_TROPICAL_BRACKISHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 1) ttl.Add("\t[BIOME:POOL_TROPICAL_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 15) ttl.Add("\t[BIOME:LAKE_TEMPERATE_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 10) ttl.Add("\t[BIOME:LAKE_TEMPERATE_BRACKISHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 3) ttl.Add("\t[BIOME:LAKE_TEMPERATE_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 10) ttl.Add("\t[BIOME:LAKE_TROPICAL_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 6) ttl.Add("\t[BIOME:LAKE_TROPICAL_BRACKISHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 6) ttl.Add("\t[BIOME:LAKE_TROPICAL_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 16) ttl.Add("\t[BIOME:RIVER_TEMPERATE_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 12) ttl.Add("\t[BIOME:RIVER_TEMPERATE_BRACKISHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 7) ttl.Add("\t[BIOME:RIVER_TEMPERATE_SALTWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 11) ttl.Add("\t[BIOME:RIVER_TROPICAL_FRESHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 7) ttl.Add("\t[BIOME:RIVER_TROPICAL_BRACKISHWATER]");
                    if (MathLibrary.Math.Random(0, 277) < 6) ttl.Add("\t[BIOME:RIVER_TROPICAL_SALTWATER]");
                }
                // If no biome line was added, ANY_TEMPERATE is used so the creature always has at
                // least one biome.
                if (ttl.Count == biomeStart)
                {
                    ttl.Add("\t[BIOME:ANY_TEMPERATE]");
                }
                // Alignment and wildness tags apply only to rare creatures, and each adds at most
                // one word.
                if (!ordinary)
                {
                    if (MathLibrary.Math.Random(0, 277) < 8)
                    {
                        ttl.Add("\t[GOOD]");
                        dscVerb.Add("good");
                    }
                    else if (MathLibrary.Math.Random(0, 269) < 24)
                    {
                        ttl.Add("\t[EVIL]");
                        dscVerb.Add("evil");
                    }
                    // BENIGN and SAVAGE are alternatives in the same way, and SAVAGE's fresh draw
                    // uses its own range.
                    if (MathLibrary.Math.Random(0, 277) < 181)
                    {
                        ttl.Add("\t[BENIGN]");
                    }
                    else if (MathLibrary.Math.Random(0, 96) < 15)
                    {
                        ttl.Add("\t[SAVAGE]");
                    }
                }
                // Civilized creatures drop pet, mount and training tags; the entries are matched
                // by exact text, leading tab included.
                if (civilized)
                {
                    ttl.Remove("\t[PET]");
                    ttl.Remove("\t[PET_EXOTIC]");
                    ttl.Remove("\t[MOUNT_EXOTIC]");
                    ttl.Remove("\t[TRAINABLE]");
                }
                // Filter flags set by the chosen body plan; the part loop and the later cleanup
                // read them to reject or strip parts that do not fit the plan.
                bool fingerless = false;
                bool headless = false;
                bool toeless = false;
                bool neckless = false;
                bool noTentacles = false;
                bool builtInHead = false;
                bool crabBody = false;
                bool noSimpleArms = false;
                bool standardBody = false;
                bool noHeadNeck = false;
                bool noTailStance = false;
                bool thinkingBody = false;
                // "monster" is added for every creature, so the noun pool is never empty when the
                // description is built.
                dscNoun.Add("monster");
                // A weighted table: each case subtracts its weight from bodyRoll and is chosen
                // once the remainder drops below 1, so a case covers as many roll values as its
                // weight (BASIC_1PARTBODY 2, QUADRUPED 4, HUMANOID 3, and so on). Example: a roll
                // of 7 leaves 5, then 1, then -2, which picks HUMANOID. Changing one weight shifts
                // every case after it.
                bodyRoll = MathLibrary.Math.Random(1, 36);
                while (true)
                {
                    bodyRoll -= 2;
                    if (bodyRoll < 1)
                    {
                        // The body tag is left open on purpose: the part names are appended to
                        // this same ttl entry after the part loop, and the closing bracket is
                        // added then.
                        ttl.Add("\t[BODY:BASIC_1PARTBODY");
                        // The one-part body lacks fingers, a head, toes, a neck, simple arms and a
                        // tail stance, so all of those parts are rejected or stripped later.
                        fingerless = true;
                        headless = true;
                        toeless = true;
                        neckless = true;
                        noSimpleArms = true;
                        noTailStance = true;
                        dscAdj.Add("snake-like");
                        dscNoun.Add("creature");
                        break;
                    }
                    bodyRoll -= 4;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:QUADRUPED");
                        fingerless = true;
                        hasFeet = true;
                        dscAdj.Add("long-bodied");
                        dscNoun.Add("quadruped");
                        dscVerb.Add("runs on four legs");
                        standardBody = true;
                        break;
                    }
                    bodyRoll -= 3;
                    if (bodyRoll < 1)
                    {
                        // Humanoid bodies set headedBody, hasHands and hasFeet, which allow bite,
                        // punch and kick attacks later.
                        ttl.Add("\t[BODY:HUMANOID");
                        headedBody = true;
                        hasHands = true;
                        hasFeet = true;
                        dscNoun.Add("humanoid");
                        dscVerb.Add("walks on two legs");
                        dscVerb.Add("uses its long arms strangle its prey");
                        standardBody = true;
                        break;
                    }
                    bodyRoll -= 2;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:BODY_WITH_HEAD_FLAG");
                        fingerless = true;
                        toeless = true;
                        neckless = true;
                        // builtInHead marks plans whose head is part of the body itself, so a
                        // separate BASIC_HEAD part is rejected and stripped.
                        builtInHead = true;
                        headedBody = true;
                        standardBody = true;
                        noHeadNeck = true;
                        dscNoun.Add("creature");
                        dscVerb.Add("is made of a mass of appendages resembling human fingers");
                        dscVerb.Add("creeps along the ground like a starfish");
                        AdjectiveOrNoun("wriggling", "wriggler");
                        AdjectiveOrNoun("creeping", "creeper");
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:BODY_HEAD");
                        fingerless = true;
                        toeless = true;
                        builtInHead = true;
                        neckless = true;
                        headedBody = true;
                        dscAdj.Add("fearsome");
                        dscNoun.Add("creature");
                        standardBody = true;
                        noTailStance = true;
                        noHeadNeck = true;
                        break;
                    }
                    bodyRoll -= 3;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_ARMLESS");
                        fingerless = true;
                        hasFeet = true;
                        dscNoun.Add("creature");
                        dscVerb.Add("walks with two clawed legs");
                        standardBody = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_FLIER");
                        headedBody = true;
                        hasFeet = true;
                        hasHands = true;
                        dscAdj.Add("bat-like");
                        dscNoun.Add("creature");
                        standardBody = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HAND_FOOT_CENTAUR");
                        headedBody = true;
                        hasFeet = true;
                        toeless = true;
                        hasHands = true;
                        dscAdj.Add("hideous");
                        standardBody = true;
                        break;
                    }
                    bodyRoll -= 2;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_SIMPLE");
                        headedBody = true;
                        hasFeet = true;
                        hasHands = true;
                        dscAdj.Add("man-shaped");
                        standardBody = true;
                        preferences.Add("simplicity");
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        // Thinking bodies set brain and thinkingBody, which keeps the brain flag
                        // through the headless cleanup.
                        ttl.Add("\t[BODY:BASIC_1PARTBODY_THOUGHT");
                        fingerless = true;
                        toeless = true;
                        neckless = true;
                        brain = true;
                        thinkingBody = true;
                        headless = true;
                        noSimpleArms = true;
                        noTailStance = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:BASIC_1PARTBODY_FLYING_HEAD_FLAG_THOUGHT");
                        fingerless = true;
                        toeless = true;
                        neckless = true;
                        builtInHead = true;
                        thinkingBody = true;
                        brain = true;
                        noSimpleArms = true;
                        noTailStance = true;
                        AdjectiveOrNoun("complex", "complex");
                        break;
                    }
                    bodyRoll -= 3;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:BASIC_2PARTBODY");
                        fingerless = true;
                        headless = true;
                        toeless = true;
                        neckless = true;
                        noSimpleArms = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_HOOF");
                        toeless = true;
                        hooves = true;
                        hasFeet = true;
                        hasHands = true;
                        standardBody = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_LEGLESS");
                        fingerless = false;
                        toeless = true;
                        hasHands = true;
                        dscNoun.Add("creature");
                        standardBody = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_4ARMS");
                        neckless = false;
                        hasHands = true;
                        hasFeet = true;
                        dscAdj.Add("four-armed");
                        dscAdj.Add("four-armed ape");
                        dscNoun.Add("creature");
                        preferences.Add("graceful leaps");
                        standardBody = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_2HEAD");
                        neckless = false;
                        hasHands = true;
                        hasFeet = true;
                        standardBody = true;
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:QUADRUPED_NECK");
                        fingerless = true;
                        hasFeet = true;
                        neckless = false;
                        standardBody = true;
                        break;
                    }
                    bodyRoll -= 2;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:INSECT");
                        fingerless = true;
                        neckless = true;
                        hasFeet = true;
                        preferences.Add("high-pitched buzz");
                        dscNoun.Add("insect");
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:INSECT_4LEGS_2ARMS");
                        fingerless = true;
                        hasFeet = true;
                        neckless = true;
                        standardBody = true;
                        AdjectiveOrNoun("praying", "mantis");
                        preferences.Add("mystical feel");
                        preferences.Add("mysticism");
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:CRAB_BODY");
                        fingerless = true;
                        neckless = true;
                        hasFeet = true;
                        // crabBody rejects guts, tails, rear flippers and the three-part and rear
                        // legs in the part loop, and a second pass removes those names again.
                        crabBody = true;
                        noSimpleArms = true;
                        noTailStance = true;
                        break;
                    }
                    bodyRoll -= 2;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:SPIDER");
                        fingerless = true;
                        hasFeet = true;
                        neckless = true;
                        noSimpleArms = true;
                        dscAdj.Add("spider-like");
                        dscDesc.Add("has long, spindly legs");
                        dscVerb.Add("climbs and stalks creatures from above");
                        break;
                    }
                    bodyRoll--;
                    if (bodyRoll < 1)
                    {
                        ttl.Add("\t[BODY:HUMANOID_ARMLESS_NECK");
                        fingerless = true;
                        neckless = false;
                        hasFeet = true;
                        dscDesc.Add("has a long neck");
                        dscDesc.Add("has long legs");
                        preferences.Add("long necks");
                        dscAdj.Add("bird-like");
                        standardBody = true;
                        break;
                    }
                    RuntimeLibrary.Shell.Alert("not good, error", "mivetec");
                }
                // parts is one string of part names joined together; it becomes the tail of the
                // BODY tag.
                int partCount = 0;
                // The loop ends once partTarget + 1 parts have been accepted, so a creature gets 6
                // to 21 drawn parts besides any starting mouth.
                int partTarget = MathLibrary.Math.Random(5, 20);
                string parts = "";
                // The lambda captures the variable parts rather than a copy, so each call searches
                // the string as it stands at that moment; the search ignores case and matches
                // substrings.
                Func<string, bool> partsHave = key => StringLibrary.Strings.IndexOf(parts, key, 1, true) != -1;
                // Plans with a head start with a mouth, and hasMouth is set to match.
                if (!headless)
                {
                    parts = ":MOUTH";
                    hasMouth = true;
                }
                partCount = 0;
                // partCount counts accepted parts only: a rejected part decrements it before the
                // shared increment, so for example partTarget 5 needs six acceptances.
                while (partCount <= partTarget)
                {
                    bool keep = true;
                    // Each bplist entry's first character is dropped before the search, and an
                    // entry is redrawn whenever that name already appears anywhere in parts,
                    // including inside a longer name.
                    int pick = MathLibrary.Math.Random(1, bplist.Count);
                    while (partsHave(StringLibrary.Strings.Remove(bplist.Item(pick), 1, 1)))
                    {
                        pick = MathLibrary.Math.Random(1, bplist.Count);
                    }
                    string part = bplist.Item(pick);
                    // partHas looks at the drawn entry only, while partsHave looks at everything
                    // accepted so far.
                    Func<string, bool> partHas = key => StringLibrary.Strings.IndexOf(part, key, 1, true) != -1;
                    // The checks below either reject the drawn part by clearing keep or record a
                    // body fact it brings; several checks can apply to one part, and a single
                    // rejection is enough to drop it.
                    if (partHas("7HEADNECK") && noHeadNeck)
                    {
                        keep = false;
                    }
                    // Horns, tusks, spines, teeth, noses, brains, mouths, beaks, skulls and ears
                    // all need a head; on a headless body they are rejected, otherwise they set
                    // their flag.
                    if (partHas("HORN"))
                    {
                        if (!headless) horn = true; else keep = false;
                    }
                    // This toe type is kept only on bodies with hands, and it then counts as toes.
                    if (partHas("3TOES_FQ_REG"))
                    {
                        if (!hasHands) keep = false; else toes = true;
                    }
                    if (partHas("TAIL_STANCE") && noTailStance)
                    {
                        keep = false;
                    }
                    // Crab bodies refuse flippers, guts and tails.
                    if ((partHas("REAR_BODY_FLIPPERS") || partHas("GUTS") || partHas("TAIL")) && crabBody)
                    {
                        keep = false;
                    }
                    // Head-only features are refused on headless bodies.
                    if ((partHas("TRUNK") || partHas("TONGUE") || partHas("FACIAL_FEATURES") || partHas("CASQUE") || partHas("LARGE_MANDIBLES") || partHas("PROBOSCIS")) && headless)
                    {
                        keep = false;
                    }
                    if (partHas("8_SIMPLE_HEAD_ARMS") && noSimpleArms)
                    {
                        keep = false;
                    }
                    if (partHas("TUSK"))
                    {
                        if (!headless) tusks = true; else keep = false;
                    }
                    // A neck is refused on a headless body unless the entry also names a spine.
                    if (partHas("NECK") && !partHas("SPINE") && headless)
                    {
                        keep = false;
                    }
                    // Hoof parts switch on hooves, which later add hoof material and tissue
                    // templates.
                    if (partHas("HOOF") || partHas("HOOV"))
                    {
                        hooves = true;
                    }
                    if (partHas("UPPERBODY_PINCERS"))
                    {
                        pincers = true;
                    }
                    if (partHas("RIBCAGE"))
                    {
                        ribcage = true;
                    }
                    if (partHas("SPINE"))
                    {
                        if (!headless) spine = true; else keep = false;
                    }
                    if (partHas("JOINT"))
                    {
                        joints = true;
                    }
                    // Tentacle teeth are left to the tentacle rule, so only other teeth need a
                    // head here.
                    if (partHas("TEETH") && !partHas("TENTACLE"))
                    {
                        if (!headless) teeth = true; else keep = false;
                    }
                    // Finger parts are refused on fingerless plans; the exclusion of TOE leaves
                    // entries naming both to the toe rules.
                    if (partHas("FINGER") && !partHas("TOE"))
                    {
                        if (fingerless) keep = false; else fingers = true;
                    }
                    // Plain toe parts need a toe-bearing plan; the three FQ toe types are excluded
                    // because they have their own rules.
                    if (partHas("TOE") && !partHas("5TOES_FQ_FING") && !partHas("5TOES_FQ_REG") && !partHas("3TOES_FQ_REG"))
                    {
                        if (!toeless) toes = true; else keep = false;
                    }
                    if (partHas("NOSE"))
                    {
                        if (!headless) nose = true; else keep = false;
                    }
                    if (partHas("HEART"))
                    {
                        heart = true;
                    }
                    if (partHas("THROAT"))
                    {
                        throat = true;
                    }
                    // A body-eye part adds one eye, even without a head. Paired eyes add two and
                    // need a head. An entry that names BODY_EYELID counts only if it also contains
                    // EYES.
                    if (partHas("EYES") || (partHas("BODY_EYE") && !partHas("BODY_EYELID")))
                    {
                        if (partHas("BODY_EYE"))
                        {
                            eyeCount++;
                            eyes = true;
                        }
                        else if (!headless)
                        {
                            eyes = true;
                            eyeCount += 2;
                        }
                        else
                        {
                            keep = false;
                        }
                    }
                    if (partHas("BRAIN"))
                    {
                        if (!headless) brain = true; else keep = false;
                    }
                    if (partHas("MOUTH"))
                    {
                        if (!headless) hasMouth = true; else keep = false;
                    }
                    if (partHas("BEAK"))
                    {
                        if (!headless) beak = true; else keep = false;
                    }
                    if (partHas("SKULL"))
                    {
                        if (!headless) skull = true; else keep = false;
                    }
                    if (partHas("EARS"))
                    {
                        if (!headless) ears = true; else keep = false;
                    }
                    // This toe type marks feet that work like hands, so talon attacks grasp rather
                    // than strike from stance.
                    if (partHas("5TOES_FQ_REG"))
                    {
                        handlikeFeet = true;
                    }
                    if (partHas("PROBOSCIS"))
                    {
                        if (headless) keep = false; else proboscis = true;
                    }
                    // A separate head gives headless plans a head, so later head parts can be
                    // kept; on plans with a built-in head it is refused. Checks earlier in the
                    // same pass have already used the old headless value.
                    if (partHas("BASIC_HEAD"))
                    {
                        if (!builtInHead) headless = false; else keep = false;
                    }
                    // Arm parts bring fingers and leg parts bring toes, so they clear fingerless
                    // and toeless; a crab body refuses these legs instead.
                    if (partHas("4ARMS_STANCE"))
                    {
                        fingerless = false;
                    }
                    if (partHas("BASIC_3PARTARMS"))
                    {
                        fingerless = false;
                    }
                    if (partHas("BASIC_FRONTLEGS"))
                    {
                        toeless = false;
                    }
                    if (partHas("BASIC_3PARTLEGS") || partHas("BASIC_REARLEGS"))
                    {
                        if (!crabBody) toeless = false; else keep = false;
                    }
                    // Any part naming TENTACLE is kept only when parts already holds
                    // TWO_NO_CLAW_TENTACLES.
                    if (partHas("TENTACLE") && !partsHave("TWO_NO_CLAW_TENTACLES"))
                    {
                        keep = false;
                    }
                    if (keep)
                    {
                        // Accepted parts are appended as whole entries, first character included.
                        parts += part;
                    }
                    else
                    {
                        partCount--;
                    }
                    partCount++;
                }
                // A body with lungs gets a spine, and a throat and mouth if it has a head and
                // lacks them. These additions change only the string, not the spine, throat or
                // hasMouth flags.
                if (partsHave("2LUNGS"))
                {
                    if (!partsHave("SPINE"))
                    {
                        parts += ":SPINE";
                    }
                    if (!partsHave("THROAT") && !headless)
                    {
                        parts += ":THROAT";
                    }
                    if (!partsHave("MOUTH") && !partsHave("BEAK") && !headless)
                    {
                        parts += ":MOUTH";
                    }
                }
                // noTentacles decides both the tentacle-tooth cleanup below and whether a tentacle
                // bite attack is written.
                if (!partsHave("TWO_NO_CLAW_TENTACLES"))
                {
                    noTentacles = true;
                }
                // The cleanup runs after the loop because the filter flags can change during it,
                // for example when BASIC_HEAD clears headless; stripping uses the final values.
                // For crabs these replacements remove the listed patterns from parts a second
                // time.
                if (crabBody)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":GUTS:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":TAIL:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":BASIC_3PARTLEGS:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":GUTS]", "]");
                    parts = StringLibrary.Strings.Replace(parts, ":TAIL]", "]");
                    parts = StringLibrary.Strings.Replace(parts, ":BASIC_3PARTLEGS]", "]");
                }
                // Fingerless bodies lose every finger part and the hand-like toe type, and the
                // flags that would give finger tissue, grasp attacks and punches are cleared.
                if (fingerless)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":3TOES_FQ_REG", "");
                    parts = StringLibrary.Strings.Replace(parts, ":4FINGERS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":2FINGERS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":3FINGERS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":5FINGERS", "");
                    handlikeFeet = false;
                    fingers = false;
                    hasHands = false;
                }
                // Headless bodies lose every head part by name, and the matching flags are cleared
                // so no tissue template, attack or description refers to them; a thinking body
                // keeps brain.
                if (headless)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":GENERIC_TEETH_WITH_LARGE_EYE_TEETH", "");
                    parts = StringLibrary.Strings.Replace(parts, ":GENERIC_TEETH_WITH_FANGS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":GENERIC_TEETH", "");
                    parts = StringLibrary.Strings.Replace(parts, ":RODENT_TEETH", "");
                    parts = StringLibrary.Strings.Replace(parts, ":TEETH", "");
                    parts = StringLibrary.Strings.Replace(parts, ":2EARS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":BRAIN", "");
                    parts = StringLibrary.Strings.Replace(parts, ":NOSE", "");
                    parts = StringLibrary.Strings.Replace(parts, ":FACIAL_FEATURES", "");
                    parts = StringLibrary.Strings.Replace(parts, ":MOUTH", "");
                    parts = StringLibrary.Strings.Replace(parts, ":TONGUE", "");
                    parts = StringLibrary.Strings.Replace(parts, ":2TUSKS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":SKULL", "");
                    parts = StringLibrary.Strings.Replace(parts, ":BEAK", "");
                    parts = StringLibrary.Strings.Replace(parts, ":CASQUE", "");
                    parts = StringLibrary.Strings.Replace(parts, ":2HEAD_HORN", "");
                    parts = StringLibrary.Strings.Replace(parts, ":2EYESTALKS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":2EYES", "");
                    parts = StringLibrary.Strings.Replace(parts, ":SKULL", "");
                    parts = StringLibrary.Strings.Replace(parts, ":FORKED_TONGUE", "");
                    parts = StringLibrary.Strings.Replace(parts, ":LARGE_MANDIBLES", "");
                    parts = StringLibrary.Strings.Replace(parts, ":TRUNK", "");
                    parts = StringLibrary.Strings.Replace(parts, ":PROBOSCIS", "");
                    skull = false;
                    beak = false;
                    horn = false;
                    teeth = false;
                    tusks = false;
                    if (!thinkingBody)
                    {
                        brain = false;
                    }
                    eyes = false;
                    hasMouth = false;
                    ears = false;
                    nose = false;
                    proboscis = false;
                    // Only the two eyes of a paired part are removed: for example, an eye count of
                    // 3 (two head eyes and one body eye) drops to 1, while a single body eye with
                    // count 1 is kept.
                    if (eyeCount > 1)
                    {
                        eyeCount -= 2;
                    }
                }
                // Toeless bodies lose the toe parts, and toes and hasFeet are cleared, so they get
                // no toe tissue and no kick attack.
                if (toeless)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":4TOES:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":2TOES:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":5TOES_RQ_ANON", "");
                    parts = StringLibrary.Strings.Replace(parts, ":3TOES_RQ_REG", "");
                    parts = StringLibrary.Strings.Replace(parts, ":5TOES:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":3TOES:", ":");
                    toes = false;
                    hasFeet = false;
                }
                if (neckless)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":HUMANOID_JOINTS", "");
                    parts = StringLibrary.Strings.Replace(parts, ":THROAT", "");
                    parts = StringLibrary.Strings.Replace(parts, ":NECK:", ":");
                    parts = StringLibrary.Strings.Replace(parts, ":NECK]", "]");
                    // The toe flag is cleared when either rear-quarter toe entry is present,
                    // before those entries are cut along with joints, the throat and the neck.
                    if (StringLibrary.Strings.IndexOf(parts, "3TOES_RQ_REG", 1) != -1 || StringLibrary.Strings.IndexOf(parts, "5TOES_RQ_ANON", 1) != -1)
                    {
                        toes = false;
                    }
                    parts = StringLibrary.Strings.Replace(parts, ":3TOES_RQ_REG", "");
                    parts = StringLibrary.Strings.Replace(parts, ":5TOES_RQ_ANON", "");
                    joints = false;
                }
                // A body with a built-in head drops any separate head that got into parts.
                if (builtInHead)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":BASIC_HEAD", "");
                }
                if (noSimpleArms)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":8_SIMPLE_HEAD_ARMS", "");
                }
                if (noTentacles)
                {
                    parts = StringLibrary.Strings.Replace(parts, ":TENTACLE_MOUTH", "");
                    parts = StringLibrary.Strings.Replace(parts, ":TENTACLE_TEETH", "");
                }
                // Nothing has been added to ttl since the body plan was chosen, so its last entry
                // is still the open BODY tag; the parts are appended to it and the bracket is
                // closed. For example, "\t[BODY:HUMANOID" plus ":MOUTH..." becomes
                // "\t[BODY:HUMANOID:MOUTH...]".
                ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + parts);
                ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "]");
                // The rules on body types and on closing brackets read the finished tag.
                string bodyTag = ttl.Item(ttl.Count);
                // prefadd receives the finished body tag together with the preferences list.
                prefadd(bodyTag, preferences);
                // Bodies left without a brain flag or eyes get the tags that let them move and see
                // without those parts.
                if (!brain)
                {
                    ttl.Add("\t[NO_THOUGHT_CENTER_FOR_MOVEMENT]");
                }
                if (!eyes)
                {
                    ttl.Add("\t[EXTRAVISION]");
                }
                // covering names the outer layer and steers the tissue, color and eye steps; a
                // roll of 1 on 1..4 switches it from SKIN to SCALE and clears hairy.
                string covering = "SKIN";
                bodyRoll = MathLibrary.Math.Random(1, 4);
                if (bodyRoll == 1)
                {
                    covering = "SCALE";
                    hairy = false;
                }
                // bodyRoll 1..25 picks the tissue plan: bronze creatures override the roll, then
                // 1..20 gives standard tissues, 21 chitin, 22 flesh, 23 stone and 24 or 25 a
                // liquid body.
                bodyRoll = MathLibrary.Math.Random(1, 25);
                // The bronze plan gives one bronze layer for all parts and a statue corpse;
                // covering keeps its SKIN or SCALE value, so the color stage still paints skin or
                // scales.
                if (bronze)
                {
                    ttl.Add("\t[TISSUE:BRONZE]");
                    ttl.Add("\t\t[TISSUE_NAME:bronze:bronze]");
                    ttl.Add("\t\t[TISSUE_MATERIAL:INORGANIC:BRONZE]");
                    ttl.Add("\t\t[MUSCULAR]");
                    ttl.Add("\t\t[FUNCTIONAL]");
                    ttl.Add("\t\t[STRUCTURAL]");
                    ttl.Add("\t\t[RELATIVE_THICKNESS:1]");
                    ttl.Add("\t\t[CONNECTS]");
                    ttl.Add("\t\t[TISSUE_SHAPE:LAYER]");
                    ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:ALL:BRONZE]");
                    ttl.Add("\t[ITEMCORPSE:STATUE:NO_SUBTYPE:INORGANIC:BRONZE]");
                    ttl.Add("\t[ITEMCORPSE_QUALITY:5]");
                }
                else if (bodyRoll < 21)
                {
                    // The standard plan starts from standard materials and removes or adds
                    // material templates; the matching tissue lines follow after STANDARD_TISSUES.
                    ttl.Add("\t[BODY_DETAIL_PLAN:STANDARD_MATERIALS]");
                    if (string.Equals(covering, "SKIN", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Skin creatures lose hair on an even roll, which later gives the hairless
                        // adjective.
                        if (MathLibrary.Math.Random(0, 1) == 1)
                        {
                            ttl.Add("\t\t[REMOVE_MATERIAL:HAIR]");
                            hairy = false;
                        }
                    }
                    // Bone is removed only when none of the ribcage, spine, teeth, joint or skull
                    // parts were kept.
                    if (MathLibrary.Math.Random(1, 4) == 1 && !ribcage && !spine && !teeth && !joints && !skull)
                    {
                        ttl.Add("\t\t[REMOVE_MATERIAL:BONE]");
                        bones = false;
                    }
                    if (MathLibrary.Math.Random(1, 8) == 1)
                    {
                        ttl.Add("\t\t[REMOVE_MATERIAL:CARTILAGE]");
                        cartilage = false;
                    }
                    // Chitin bones need cartilage already gone and bone still present; they remove
                    // bone material and add chitin in its place.
                    if (MathLibrary.Math.Random(1, 3) == 1 && !cartilage && bones)
                    {
                        chitinBones = true;
                        ttl.Add("\t\t[REMOVE_MATERIAL:BONE]");
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:CHITIN:CHITIN_TEMPLATE]");
                    }
                    // Scaled creatures drop hair and skin, sometimes leather too, and take scale
                    // material with chitin teeth.
                    if (string.Equals(covering, "SCALE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ttl.Add("\t\t[REMOVE_MATERIAL:HAIR]");
                        hairy = false;
                        ttl.Add("\t\t[REMOVE_MATERIAL:SKIN]");
                        if (MathLibrary.Math.Random(0, 1) == 1)
                        {
                            ttl.Add("\t\t[REMOVE_MATERIAL:LEATHER]");
                        }
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:SCALE:SCALE_TEMPLATE]");
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:TOOTH:CHITIN_TEMPLATE]");
                    }
                    if (horn)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:HORN:HORN_TEMPLATE]");
                    }
                    if (hooves)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:HOOF:HOOF_TEMPLATE]");
                    }
                    if (tusks)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:IVORY:TOOTH_TEMPLATE]");
                    }
                    // Feathers are possible only on skin-covered creatures; feathers later adds
                    // the feather tissue, layer, color and wording.
                    if (MathLibrary.Math.Random(1, 15) == 1 && string.Equals(covering, "SKIN", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:FEATHER:FEATHER_TEMPLATE]");
                        feathers = true;
                    }
                    ttl.Add("\t[BODY_DETAIL_PLAN:STANDARD_TISSUES]");
                    // The tissue removals and templates repeat the material choices above, so
                    // every material that was removed or added has a matching tissue line.
                    if (string.Equals(covering, "SKIN", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!hairy)
                        {
                            ttl.Add("\t\t[REMOVE_TISSUE:HAIR]");
                            dscAdj.Add("hairless");
                        }
                    }
                    if (!bones)
                    {
                        ttl.Add("\t\t[REMOVE_TISSUE:BONE]");
                    }
                    if (!cartilage)
                    {
                        ttl.Add("\t\t[REMOVE_TISSUE:CARTILAGE]");
                    }
                    if (string.Equals(covering, "SCALE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ttl.Add("\t\t[REMOVE_TISSUE:HAIR]");
                        ttl.Add("\t\t[REMOVE_TISSUE:SKIN]");
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:SCALE:SCALE_TEMPLATE]");
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:TOOTH:CHITIN_TEMPLATE]");
                    }
                    if (horn)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:HORN:HORN_TEMPLATE]");
                    }
                    if (hooves)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:HOOF:HOOF_TEMPLATE]");
                    }
                    if (tusks)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:IVORY:IVORY_TEMPLATE]");
                    }
                    if (feathers)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:FEATHER:FEATHER_TEMPLATE]");
                    }
                    if (chitinBones)
                    {
                        ttl.Add("\t\t[REMOVE_TISSUE:BONE]");
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:CHITIN:CHITIN_TEMPLATE]");
                    }
                    // With no hair and no bone the creature gets exoskeleton layers and the slimy,
                    // boneless adjectives. Otherwise the vertebrate layer names fill two slots:
                    // chitin bones give CHITIN:CHITIN], normal bone with cartilage gives
                    // BONE:CARTILAGE], and missing pieces become NONE.
                    if (!hairy && !bones)
                    {
                        dscAdj.Add("slimy");
                        dscAdj.Add("boneless");
                        ttl.Add("\t[BODY_DETAIL_PLAN:EXOSKELETON_TISSUE_LAYERS:" + covering + ":FAT:MUSCLE]");
                    }
                    else
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:VERTEBRATE_TISSUE_LAYERS:" + covering + ":FAT:MUSCLE:");
                        if (chitinBones)
                        {
                            ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "CHITIN:");
                        }
                        else if (bones)
                        {
                            ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "BONE:");
                        }
                        else
                        {
                            ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "NONE:");
                        }
                        if (cartilage)
                        {
                            ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "CARTILAGE]");
                        }
                        else if (chitinBones)
                        {
                            ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "CHITIN]");
                        }
                        else
                        {
                            ttl.SetItem(ttl.Count, ttl.Item(ttl.Count) + "NONE]");
                        }
                    }
                    // A roll of 6 on 1..6 gives a hairy creature a mane, which adds hair layers, a
                    // preference, a description and a hair color later.
                    if (MathLibrary.Math.Random(1, 6) == 6 && hairy)
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:BODY_HAIR_TISSUE_LAYERS:HAIR]");
                        preferences.Add("manes");
                        mane = true;
                        dscDesc.Add("a thick mane");
                        dscVerb.Add("is covered in thick fur");
                        // The face wording is used only with exactly two eyes, a mouth, a nose and
                        // ears.
                        if (eyeCount == 2 && hasMouth && nose && ears)
                        {
                            dscDesc.Add("a mane circling its manlike face");
                        }
                    }
                    ttl.Add("\t[BODY_DETAIL_PLAN:STANDARD_HEAD_POSITIONS]");
                    // The head-position and size extras are independent draws from 0..2, each
                    // taken on a 1.
                    if (MathLibrary.Math.Random(0, 2) == 1)
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:HUMANOID_HEAD_POSITIONS]");
                    }
                    if (ribcage)
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:HUMANOID_RIBCAGE_POSITIONS]");
                    }
                    if (MathLibrary.Math.Random(0, 2) == 1)
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:HUMANOID_RELSIZES]");
                    }
                    if (feathers)
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:BODY_FEATHER_TISSUE_LAYERS:FEATHER]");
                        dscAdj.Add("feathered");
                        dscDesc.Add("feathers covering its body");
                    }
                }
                else if (bodyRoll == 21)
                {
                    // The chitin plan sets covering to CHITIN, which makes the creature black in
                    // the color stage, and repeats the horn, hoof, tusk and feather templates for
                    // both materials and tissues.
                    preferences.Add("chittering");
                    covering = "CHITIN";
                    ttl.Add("\t[BODY_DETAIL_PLAN:CHITIN_MATERIALS]");
                    ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:TOOTH:CHITIN_TEMPLATE]");
                    if (horn)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:HORN:HORN_TEMPLATE]");
                    }
                    if (hooves)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:HOOF:HOOF_TEMPLATE]");
                    }
                    if (tusks)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:IVORY:TOOTH_TEMPLATE]");
                    }
                    if (feathers)
                    {
                        ttl.Add("\t\t[USE_MATERIAL_TEMPLATE:FEATHER:FEATHER_TEMPLATE]");
                    }
                    ttl.Add("\t[BODY_DETAIL_PLAN:CHITIN_TISSUES]");
                    ttl.Add("\t\t[USE_TISSUE_TEMPLATE:TOOTH:CHITIN_TEMPLATE]");
                    if (horn)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:HORN:HORN_TEMPLATE]");
                    }
                    if (hooves)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:HOOF:HOOF_TEMPLATE]");
                    }
                    if (tusks)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:IVORY:IVORY_TEMPLATE]");
                    }
                    if (feathers)
                    {
                        ttl.Add("\t\t[USE_TISSUE_TEMPLATE:FEATHER:FEATHER_TEMPLATE]");
                    }
                    ttl.Add("\t[BODY_DETAIL_PLAN:EXOSKELETON_TISSUE_LAYERS:CHITIN:FAT:MUSCLE]");
                    ttl.Add("\t[BODY_DETAIL_PLAN:STANDARD_HEAD_POSITIONS]");
                }
                else if (bodyRoll == 22)
                {
                    // The flesh plan makes one muscle layer for all parts; a one-part body also
                    // gets the ball-of-skin noun.
                    covering = "FLESH";
                    preferences.Add("warmth");
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:FLESH:MUSCLE_TEMPLATE]");
                    ttl.Add("\t[USE_TISSUE_TEMPLATE:FLESH:MUSCLE_TEMPLATE]");
                    ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:ALL:FLESH]");
                    // bodyTag is the finished BODY line saved after the parts were appended, so
                    // this check sees the plan name.
                    if (StringLibrary.Strings.IndexOf(bodyTag, "BASIC_1PARTBODY", 1, true) != -1)
                    {
                        dscNoun.Add("ball of skin");
                    }
                }
                else if (bodyRoll == 23)
                {
                    // The stone plan builds all parts from one rock layer; covering STONE later
                    // skips skin colors and eye layers and uses a fixed gray.
                    covering = "STONE";
                    preferences.Add("rockiness");
                    dscVerb.Add("is made entirely of stone");
                    ttl.Add("\t[TISSUE:ROCK]");
                    ttl.Add("\t\t[TISSUE_NAME:gabbro:NP]");
                    ttl.Add("\t\t[TISSUE_MATERIAL:INORGANIC:GABBRO]");
                    ttl.Add("\t\t[MUSCULAR]");
                    ttl.Add("\t\t[FUNCTIONAL]");
                    ttl.Add("\t\t[STRUCTURAL]");
                    ttl.Add("\t\t[RELATIVE_THICKNESS:1]");
                    ttl.Add("\t\t[CONNECTS]");
                    ttl.Add("\t\t[TISSUE_SHAPE:LAYER]");
                    ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:ALL:ROCK]");
                }
                else
                {
                    // The liquid plan picks one of seven liquid names, and that name is used for
                    // the tissue, a preference, the description and the color-layer noun.
                    covering = "WET";
                    Collections.StringList slimes = new Collections.StringList();
                    dscNoun.Add("abomination");
                    slimes.Add("blood");
                    slimes.Add("goo");
                    slimes.Add("slime");
                    slimes.Add("mucus");
                    slimes.Add("filth");
                    slimes.Add("bile");
                    slimes.Add("ooze");
                    slimeName = slimes.Item(MathLibrary.Math.Random(1, slimes.Count));
                    preferences.Add(slimeName);
                    dscVerb.Add("is made entirely of " + slimeName);
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:BLOOD:BLOOD_TEMPLATE]");
                    ttl.Add("\t[TISSUE:BLOOD]");
                    ttl.Add("\t\t[TISSUE_NAME:" + slimeName + ":NP]");
                    ttl.Add("\t\t[TISSUE_MATERIAL:LOCAL_CREATURE_MAT:BLOOD]");
                    ttl.Add("\t\t[TISSUE_MAT_STATE:LIQUID]");
                    ttl.Add("\t\t[MUSCULAR]");
                    ttl.Add("\t\t[FUNCTIONAL]");
                    ttl.Add("\t\t[STRUCTURAL]");
                    ttl.Add("\t\t[RELATIVE_THICKNESS:1]");
                    ttl.Add("\t\t[CONNECTS]");
                    ttl.Add("\t\t[TISSUE_SHAPE:LAYER]");
                    ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:ALL:BLOOD]");
                }
                if (MathLibrary.Math.Random(0, 20) == 10)
                {
                    ttl.Add("\t[BODYGLOSS:PAW]");
                }
                if (MathLibrary.Math.Random(0, 30) == 10)
                {
                    ttl.Add("\t[BODYGLOSS:MAW]");
                }
                // Heart arteries are added on an even roll and only when a heart part exists; a
                // throat adds its skin to the same selection.
                if (MathLibrary.Math.Random(0, 1) == 1)
                {
                    if (heart)
                    {
                        ttl.Add("\t[SELECT_TISSUE_LAYER:HEART:BY_CATEGORY:HEART]");
                        if (throat)
                        {
                            ttl.Add("\t [PLUS_TISSUE_LAYER:SKIN:BY_CATEGORY:THROAT]");
                        }
                        ttl.Add("\t\t[TL_MAJOR_ARTERIES]");
                    }
                }
                // Toes get nails on 1, talons on 2 and claws on 3, with no toe tissue on 4; nails
                // and claws also queue scratch and claw attacks.
                if (toes)
                {
                    bodyRoll = MathLibrary.Math.Random(1, 4);
                    if (bodyRoll == 1)
                    {
                        ttl.Add("\t[USE_MATERIAL_TEMPLATE:NAIL:NAIL_TEMPLATE]");
                        ttl.Add("\t[USE_TISSUE_TEMPLATE:NAIL:NAIL_TEMPLATE]");
                        ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:TOE:NAIL:FRONT]");
                        nailedToes = true;
                        toeNailAttack = true;
                    }
                    else if (bodyRoll == 2)
                    {
                        ttl.Add("\t[USE_MATERIAL_TEMPLATE:TALON:NAIL_TEMPLATE]");
                        ttl.Add("\t[USE_TISSUE_TEMPLATE:TALON:TALON_TEMPLATE]");
                        ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:TOE:TALON:FRONT]");
                        talons = true;
                        dscDesc.Add("taloned feet");
                    }
                    else if (bodyRoll == 3)
                    {
                        ttl.Add("\t[USE_MATERIAL_TEMPLATE:CLAW:NAIL_TEMPLATE]");
                        ttl.Add("\t[USE_TISSUE_TEMPLATE:CLAW:CLAW_TEMPLATE]");
                        ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:TOE:CLAW:FRONT]");
                        dscDesc.Add("clawed toes");
                        clawedToes = true;
                        toeClawAttack = true;
                    }
                }
                // Fingers get nails on 1 and claws on 2, with nothing on 3. The material and
                // tissue templates are skipped when the toes already added the same ones, and then
                // the finger scratch attack is not queued either; the finger layer line is still
                // written.
                if (fingers)
                {
                    bodyRoll = MathLibrary.Math.Random(1, 3);
                    if (bodyRoll == 1)
                    {
                        if (!nailedToes)
                        {
                            ttl.Add("\t[USE_MATERIAL_TEMPLATE:NAIL:NAIL_TEMPLATE]");
                            ttl.Add("\t[USE_TISSUE_TEMPLATE:NAIL:NAIL_TEMPLATE]");
                            nailedFingers = true;
                        }
                        ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:FINGER:NAIL:FRONT]");
                    }
                    else if (bodyRoll == 2)
                    {
                        if (!clawedToes)
                        {
                            ttl.Add("\t[USE_MATERIAL_TEMPLATE:CLAW:NAIL_TEMPLATE]");
                            ttl.Add("\t[USE_TISSUE_TEMPLATE:CLAW:CLAW_TEMPLATE]");
                            clawedFingers = true;
                        }
                        ttl.Add("\t[TISSUE_LAYER:BY_CATEGORY:FINGER:CLAW:FRONT]");
                        dscDesc.Add("clawed fingers");
                    }
                }
                // Sinew tendons and ligaments are added unless the 0..2 draw is 0.
                if (MathLibrary.Math.Random(0, 2) != 0)
                {
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:SINEW:SINEW_TEMPLATE]");
                    ttl.Add("\t[TENDONS:LOCAL_CREATURE_MAT:SINEW:200]");
                    ttl.Add("\t[LIGAMENTS:LOCAL_CREATURE_MAT:SINEW:200]");
                }
                ttl.Add("\t[HAS_NERVES]");
                // Half of creatures get a speed of 500 to 2000 in steps of 100.
                if (MathLibrary.Math.Random(0, 1) == 1)
                {
                    ttl.Add("\t[SPEED:" + (MathLibrary.Math.Random(5, 20) * 100).ToString() + "]");
                }
                // A 1 on 0..7 gives ichor blood; otherwise normal blood, which on a 1 in 0..25
                // also takes a random color from bloodcolor.
                if (MathLibrary.Math.Random(0, 7) == 1)
                {
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:ICHOR:ICHOR_TEMPLATE]");
                    ttl.Add("\t[BLOOD:LOCAL_CREATURE_MAT:ICHOR:LIQUID]");
                    ttl.Add("\t[CREATURE_CLASS:GENERAL_POISON]");
                    ttl.Add("\t[GETS_WOUND_INFECTIONS]");
                    ttl.Add("\t[GETS_INFECTIONS_FROM_ROT]");
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:PUS:PUS_TEMPLATE]");
                    ttl.Add("\t[PUS:LOCAL_CREATURE_MAT:PUS:LIQUID]");
                }
                else
                {
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:BLOOD:BLOOD_TEMPLATE]");
                    if (MathLibrary.Math.Random(0, 25) == 1)
                    {
                        ttl.Add("\t\t[STATE_COLOR:ALL:" + bloodcolor.Item(MathLibrary.Math.Random(1, bloodcolor.Count)) + "]");
                    }
                    ttl.Add("\t[BLOOD:LOCAL_CREATURE_MAT:BLOOD:LIQUID]");
                    ttl.Add("\t[CREATURE_CLASS:GENERAL_POISON]");
                    ttl.Add("\t[GETS_WOUND_INFECTIONS]");
                    ttl.Add("\t[GETS_INFECTIONS_FROM_ROT]");
                    ttl.Add("\t[USE_MATERIAL_TEMPLATE:PUS:PUS_TEMPLATE]");
                    ttl.Add("\t[PUS:LOCAL_CREATURE_MAT:PUS:LIQUID]");
                }
                // maxAge is 10..100 years and the upper bound is maxAge times 1.4..2, rounded; for
                // example 40 times 1.5 gives MAXAGE:40:60.
                double maxAge = MathLibrary.Math.Random(10, 100);
                double maxAgeTop = MathLibrary.Math.Round(maxAge * MathLibrary.Math.RandomDecimal(1.4, 2));
                double adultSize = 0d;
                if (ordinary)
                {
                    // Ordinary sizes multiply seven 1..2 factors and seven 1..5 factors, so the
                    // product ranges from 1 to 2^7 × 5^7 = 10,000,000 and clusters toward the low
                    // end.
                    adultSize = MathLibrary.Math.Round(MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 2) * MathLibrary.Math.RandomDecimal(1, 5) * MathLibrary.Math.RandomDecimal(1, 5) * MathLibrary.Math.RandomDecimal(1, 5) * MathLibrary.Math.RandomDecimal(1, 5) * MathLibrary.Math.RandomDecimal(1, 5) * MathLibrary.Math.RandomDecimal(1, 5) * MathLibrary.Math.RandomDecimal(1, 5));
                    // Taking the square root, multiplying by 1.4142 and squaring about doubles the
                    // value: a product of 1000 gives 31.62 × 1.4142 = 44.72, which squares to
                    // about 2000.
                    adultSize = MathLibrary.Math.Sqrt(adultSize) * 1.4142;
                    adultSize = MathLibrary.Math.Round(adultSize * adultSize);
                    // sizeavgx2 is a member set only here; the tile step compares adultSize with
                    // it, so rare creatures are compared against whatever value it last held.
                    sizeavgx2 = 150000;
                }
                else if (!semiMegabeast)
                {
                    adultSize = MathLibrary.Math.Random(8000000, 25000000);
                }
                else
                {
                    adultSize = MathLibrary.Math.Random(220000, 9000000);
                }
                // The child size is the adult size divided by 2..25 and the baby size the child
                // size divided by 10..50; for example 60000 divided by 20 gives 3000, and 3000
                // divided by 30 gives 100.
                double childSize = MathLibrary.Math.Round(adultSize / MathLibrary.Math.Random(2, 25));
                double babySize = MathLibrary.Math.Round(childSize / MathLibrary.Math.Random(10, 50));
                if (maxAgeTop > 100)
                {
                    dscVerb.Add("lives to an old age");
                }
                // The adult age is maxAge divided by 1..10, rounded, with a floor of 2; for
                // example 40 divided by 8 gives 5, while 10 divided by 10 would give 1 and is
                // raised to 2.
                double adultAge = MathLibrary.Math.Round(MathLibrary.Math.Max(2, maxAge / MathLibrary.Math.Random(1, 10)));
                ttl.Add("\t[BODY_SIZE:0:0:" + babySize.ToString() + "]");
                ttl.Add("\t[BODY_SIZE:1:0:" + childSize.ToString() + "]");
                ttl.Add("\t[BODY_SIZE:" + adultAge.ToString() + ":0:" + adultSize.ToString() + "]");
                ttl.Add("\t[MAXAGE:" + maxAge.ToString() + ":" + maxAgeTop.ToString() + "]");
                // maturity divides the adult age to give the child age; its low and high ends also
                // add wording about maturing late or early.
                double maturity = MathLibrary.Math.RandomDecimal(1, 3);
                if (maturity < 1.25)
                {
                    dscVerb.Add("matures at an old age");
                }
                else if (maturity > 2.75)
                {
                    dscVerb.Add("matures at an young age");
                }
                // The cast truncates: an adult age of 5 with maturity 2.5 gives CHILD:2, and 5
                // with 2.2 also gives 2.
                int childAge = (int)(adultAge / maturity);
                ttl.Add("\t[CHILD:" + childAge.ToString() + "]");
                ttl.Add("\t[ALL_ACTIVE]");
                // The size bands overlap, so one size can collect several words and one is picked
                // at random for the description. Example: 100000 falls in medium-sized (below
                // 137000) and huge (above 92000) but not small (59000 and up) or large (138000 and
                // below).
                if (adultSize > 0 && adultSize < 10000)
                {
                    dscSize.Add("tiny");
                }
                if (adultSize > 1000 && adultSize < 59000)
                {
                    dscSize.Add("small");
                }
                if (adultSize > 3000 && adultSize < 137000)
                {
                    dscSize.Add("medium-sized");
                }
                if (adultSize > 92000 && adultSize < 4608000)
                {
                    dscSize.Add("huge");
                }
                if (adultSize > 138000 && adultSize < 6912000)
                {
                    dscSize.Add("large");
                }
                // The beak wording for gigantic creatures checks the final part string, so a beak
                // removed by the headless cleanup does not count.
                if (adultSize > 588000)
                {
                    dscSize.Add("gigantic");
                    if (partsHave("BEAK"))
                    {
                        dscDesc.Add("uses its beak to pluck up unsuspecting intruders");
                    }
                }
                // Appearance modifiers: 2 varies length, height and breadth, 3 varies length more
                // widely and adds tunnelling wording, 4 varies height and breadth, and 1 adds
                // none.
                bodyRoll = MathLibrary.Math.Random(1, 4);
                if (bodyRoll == 2)
                {
                    ttl.Add("\t[BODY_APPEARANCE_MODIFIER:LENGTH:90:95:98:100:102:105:110]");
                    ttl.Add("\t[BODY_APPEARANCE_MODIFIER:HEIGHT:90:95:98:100:102:105:110]");
                    ttl.Add("\t[BODY_APPEARANCE_MODIFIER:BROADNESS:90:95:98:100:102:105:110]");
                }
                else if (bodyRoll == 3)
                {
                    ttl.Add("\t[BODY_APPEARANCE_MODIFIER:LENGTH:80:95:98:100:102:105:120]");
                    dscVerb.Add("tunnels through the rocks");
                    if (StringLibrary.Strings.IndexOf(bodyTag, "BASIC_1PARTBODY", 1, true) != -1)
                    {
                        dscDesc.Add("hundreds of feet moving along the bottom of its body");
                    }
                }
                else if (bodyRoll == 4)
                {
                    ttl.Add("\t[BODY_APPEARANCE_MODIFIER:HEIGHT:90:95:98:100:102:105:110]");
                    ttl.Add("\t[BODY_APPEARANCE_MODIFIER:BROADNESS:90:95:98:100:102:105:110]");
                }
                // The attacks below follow the flags left after the part cleanup, so stripped
                // parts produce no attacks.
                if (beak)
                {
                    ttl.Add("\t[ATTACK:BITE:BODYPART:BY_CATEGORY:BEAK]");
                    ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                    ttl.Add("\t\t[ATTACK_VERB:bite:bites]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                }
                if (talons)
                {
                    // Talons attack from grasping parts when the feet work like hands, and from
                    // stance parts otherwise.
                    if (!handlikeFeet)
                    {
                        ttl.Add("\t[ATTACK:SCRATCH:CHILD_TISSUE_LAYER_GROUP:BY_TYPE:STANCE:BY_CATEGORY:ALL:TALON]");
                    }
                    else
                    {
                        ttl.Add("\t[ATTACK:SCRATCH:CHILD_TISSUE_LAYER_GROUP:BY_TYPE:GRASP:BY_CATEGORY:ALL:TALON]");
                    }
                    if (MathLibrary.Math.Random(0, 1) == 1)
                    {
                        ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    }
                    else
                    {
                        ttl.Add("\t\t[ATTACK_SKILL:STANCE_STRIKE]");
                    }
                    ttl.Add("\t\t[ATTACK_VERB:snatch at:snatches at]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:SECOND]");
                    ttl.Add("\t\t[ATTACK_FLAG_WITH]");
                }
                if (hasFeet)
                {
                    ttl.Add("\t[ATTACK:KICK:BODYPART:BY_TYPE:STANCE]");
                    ttl.Add("\t\t[ATTACK_SKILL:STANCE_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:kick:kicks]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_FLAG_WITH]");
                }
                // The tooth bite is written only for standard bodies with a headed plan; other
                // toothed bodies get no bite at all, because the mouth bite below needs teeth to
                // be absent.
                if (teeth && standardBody)
                {
                    if (headedBody)
                    {
                        ttl.Add("\t[ATTACK:BITE:CHILD_BODYPART_GROUP:BY_CATEGORY:HEAD:BY_CATEGORY:TOOTH]");
                        ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                        ttl.Add("\t\t[ATTACK_VERB:bite:bites]");
                        ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                        ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                        ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                        ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                        ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                    }
                }
                // Toothless creatures with a mouth bite with the mouth, without penetration.
                if (!teeth && hasMouth)
                {
                    ttl.Add("\t[ATTACK:BITE:BODYPART:BY_CATEGORY:MOUTH]");
                    ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                    ttl.Add("\t\t[ATTACK_VERB:bite:bites]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                }
                if (clawedFingers)
                {
                    ttl.Add("\t[ATTACK:SCRATCH:CHILD_TISSUE_LAYER_GROUP:BY_TYPE:GRASP:BY_CATEGORY:FINGER:CLAW]");
                    ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:scratch:scratches]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    if (MathLibrary.Math.Random(0, 1) == 1)
                    {
                        ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    }
                    else
                    {
                        ttl.Add("\t\t[ATTACK_PRIORITY:SECOND]");
                    }
                }
                if (hasHands)
                {
                    ttl.Add("\t[ATTACK:PUNCH:BODYPART:BY_TYPE:GRASP]");
                    ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:punch:punches]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_WITH]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:SECOND]");
                }
                // The tentacle-tooth bite depends on TWO_NO_CLAW_TENTACLES still being in parts.
                if (!noTentacles)
                {
                    ttl.Add("\t[ATTACK:BITE:CHILD_BODYPART_GROUP:BY_CATEGORY:TENTACLE:BY_CATEGORY:TOOTH]");
                    ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                    ttl.Add("\t\t[ATTACK_VERB:bite:bites]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                }
                if (nailedFingers)
                {
                    ttl.Add("\t[ATTACK:SCRATCH:CHILD_TISSUE_LAYER_GROUP:BY_TYPE:GRASP:BY_CATEGORY:FINGER:NAIL]");
                    ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:scratch:scratches]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:SECOND]");
                }
                if (toeNailAttack)
                {
                    ttl.Add("\t[ATTACK:SCRATCH:CHILD_TISSUE_LAYER_GROUP:BY_TYPE:STANCE:BY_CATEGORY:TOE:NAIL]");
                    ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:scratch:scratches]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:SECOND]");
                }
                if (toeClawAttack)
                {
                    ttl.Add("\t[ATTACK:CLAW:CHILD_TISSUE_LAYER_GROUP:BY_TYPE:STANCE:BY_CATEGORY:ALL:CLAW]");
                    ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:claw:claws]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                }
                // Tusks either bite and latch, or gore, on an even draw; both forms share the
                // priority and contact lines.
                if (tusks && standardBody)
                {
                    ttl.Add("\t[ATTACK:BITE:CHILD_BODYPART_GROUP:BY_CATEGORY:HEAD:BY_CATEGORY:TUSK]");
                    if (MathLibrary.Math.Random(0, 1) == 0)
                    {
                        ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                        ttl.Add("\t\t[ATTACK_VERB:bite:bites]");
                        ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                        ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                        ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                    }
                    else
                    {
                        ttl.Add("\t\t[ATTACK_FLAG_WITH]");
                        ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                        ttl.Add("\t\t[ATTACK_VERB:gore:gores]");
                    }
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                }
                if (pincers)
                {
                    ttl.Add("\t[ATTACK:SLAP:BODYPART:BY_CATEGORY:PINCER]");
                    ttl.Add("\t\t[ATTACK_SKILL:GRASP_STRIKE]");
                    ttl.Add("\t\t[ATTACK_VERB:snatch:snatches]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_PENETRATION_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                }
                if (proboscis)
                {
                    ttl.Add("\t[ATTACK:BITE:BODYPART:BY_CATEGORY:PROBOSCIS]");
                    ttl.Add("\t\t[ATTACK_SKILL:BITE]");
                    ttl.Add("\t\t[ATTACK_VERB:bite:bites]");
                    ttl.Add("\t\t[ATTACK_CONTACT_PERC:100]");
                    ttl.Add("\t\t[ATTACK_FLAG_EDGE]");
                    ttl.Add("\t\t[ATTACK_PRIORITY:MAIN]");
                    ttl.Add("\t\t[ATTACK_FLAG_CANLATCH]");
                    ttl.Add("\t\t[SPECIALATTACK_SUCK_BLOOD:25:50]");
                }
                if (MathLibrary.Math.Random(0, 1) == 1)
                {
                    ttl.Add("\t[HOMEOTHERM:100" + MathLibrary.Math.Random(10, 67).ToString() + "]");
                }
                // Half of creatures swim; swimming skin-covered amphibious creatures also get the
                // amphibian noun.
                if (MathLibrary.Math.Random(0, 1) == 1)
                {
                    ttl.Add("\t[SWIMS_INNATE][SWIM_SPEED:" + MathLibrary.Math.Random(500, 4500).ToString() + "]");
                    if (string.Equals(covering, "SKIN", StringComparison.CurrentCultureIgnoreCase) && amphibious)
                    {
                        dscNoun.Add("amphibian");
                    }
                }
                // solitary is checked first, so a rare creature with a minimum cluster of 1 gets
                // the lone wording even if its maximum would mark it as living in groups.
                if (solitary)
                {
                    if (largePredator)
                    {
                        dscVerb.Add("prefers to hunt alone");
                    }
                    if (meanderer)
                    {
                        dscVerb.Add("patrols its territory by itself");
                    }
                    if (grazer)
                    {
                        dscVerb.Add("needs lots of room to graze");
                    }
                }
                else if (inGroups)
                {
                    if (largePredator)
                    {
                        dscVerb.Add("hunts in packs");
                    }
                    if (meanderer)
                    {
                        dscVerb.Add("roams from place to place with others");
                    }
                    if (grazer)
                    {
                        dscVerb.Add("is found grazing in groups");
                    }
                }
                // The trunk sentence uses foodWord, which gives "plants", "prey" or the default
                // "food".
                if (partsHave("TRUNK"))
                {
                    dscVerb.Add("lifts " + foodWord + " up with its long trunk to eat");
                }
                // Half of creatures give live birth and sometimes rare multiple litters; the rest
                // lay eggs with one of two egg plans.
                if (MathLibrary.Math.Random(0, 1) == 0)
                {
                    ttl.Add("\t[CASTE:FEMALE]");
                    ttl.Add("\t\t[FEMALE]");
                    if (MathLibrary.Math.Random(0, 1) == 1)
                    {
                        ttl.Add("\t\t[MULTIPLE_LITTER_RARE]");
                    }
                    ttl.Add("\t[CASTE:MALE]");
                    ttl.Add("\t\t[MALE]");
                }
                else
                {
                    if (MathLibrary.Math.Random(0, 1) == 1)
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:LEATHERY_EGG_MATERIALS]");
                    }
                    else
                    {
                        ttl.Add("\t[BODY_DETAIL_PLAN:EGG_MATERIALS]");
                    }
                    ttl.Add("\t[CASTE:FEMALE]");
                    ttl.Add("\t\t[FEMALE]");
                    ttl.Add("\t\t[LAYS_EGGS]");
                    ttl.Add("\t\t[EGG_MATERIAL:LOCAL_CREATURE_MAT:EGGSHELL:SOLID]");
                    ttl.Add("\t\t[EGG_MATERIAL:LOCAL_CREATURE_MAT:EGG_WHITE:LIQUID]");
                    ttl.Add("\t\t[EGG_MATERIAL:LOCAL_CREATURE_MAT:EGG_YOLK:LIQUID]");
                    // The egg size is the baby size times 1.1; a baby of 100 gives about 110.
                    ttl.Add("\t\t[EGG_SIZE:" + (babySize * 1.1).ToString() + "]");
                    // The clutch minimum is 1..10 and the maximum is the minimum times 1..5, so
                    // the maximum is never below the minimum; for example 4 times 3 gives
                    // CLUTCH_SIZE:4:12.
                    int clutchMin = MathLibrary.Math.Random(1, 10);
                    int clutchMax = clutchMin * MathLibrary.Math.Random(1, 5);
                    ttl.Add("\t\t[CLUTCH_SIZE:" + clutchMin.ToString() + ":" + clutchMax.ToString() + "]");
                    ttl.Add("\t[CASTE:MALE]");
                    ttl.Add("\t\t[MALE]");
                }
                // All castes are selected again before the material and color edits, so those
                // edits apply to both sexes.
                ttl.Add("\t[SELECT_CASTE:ALL]");
                // Fire breathers get all materials made heat-proof and higher in value, then blood
                // and pus are given a melting point.
                if (breathesFire)
                {
                    ttl.Add("[SELECT_MATERIAL:ALL]");
                    ttl.Add("\t\t[MULTIPLY_VALUE:15]");
                    ttl.Add("\t\t[COLDDAM_POINT:NONE]");
                    ttl.Add("\t\t[HEATDAM_POINT:NONE]");
                    ttl.Add("\t\t[IGNITE_POINT:NONE]");
                    ttl.Add("\t\t[IF_EXISTS_SET_MELTING_POINT:55000]");
                    ttl.Add("\t\t[IF_EXISTS_SET_BOILING_POINT:57000]");
                    ttl.Add("\t\t[SPEC_HEAT:30000]");
                    ttl.Add("\t[SELECT_MATERIAL:BLOOD]");
                    ttl.Add("\t [PLUS_MATERIAL:PUS]");
                    ttl.Add("\t\t[MELTING_POINT:10000]");
                }
                // Every covering sets slot 4's COLOR here: stone sets it in the else branch, and
                // each other covering in its own branch.
                if (!string.Equals(covering, "STONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (string.Equals(covering, "SKIN", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // skinlist and colorlist are parallel lists read with the same index, so
                        // they must stay the same length and in matching order; scalelist and
                        // scalecolor, and slimecolor and dumblist, pair up the same way.
                        int colorIndex = MathLibrary.Math.Random(1, skinlist.Count);
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:SKIN]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + skinlist.Item(colorIndex) + "]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:skin:SINGULAR]");
                        ttl.SetItem(4, "\t[COLOR:" + colorlist.Item(colorIndex) + "]");
                        // The chosen color also adds one adjective through ColorToString.
                        dscAdj.Add(ColorToString(skinlist.Item(colorIndex)));
                    }
                    else if (string.Equals(covering, "CHITIN", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:CHITIN]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:BLACK:1]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:exterior:SINGULAR]");
                        ttl.SetItem(4, "\t[COLOR:0:0:1]");
                        // Chitin is always black, with a fixed color line.
                        dscAdj.Add("black");
                    }
                    else if (string.Equals(covering, "SCALE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        int colorIndex = MathLibrary.Math.Random(1, scalelist.Count);
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:SCALE]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + scalelist.Item(colorIndex) + "]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:scales:PLURAL]");
                        ttl.SetItem(4, "\t[COLOR:" + scalecolor.Item(colorIndex) + "]");
                        dscAdj.Add(ColorToString(scalelist.Item(colorIndex)));
                    }
                    else if (string.Equals(covering, "FLESH", StringComparison.CurrentCultureIgnoreCase))
                    {
                        int colorIndex = MathLibrary.Math.Random(1, skinlist.Count);
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:FLESH]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + skinlist.Item(colorIndex) + "]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:flesh:SINGULAR]");
                        ttl.SetItem(4, "\t[COLOR:" + colorlist.Item(colorIndex) + "]");
                        dscAdj.Add(ColorToString(skinlist.Item(colorIndex)));
                    }
                    else if (string.Equals(covering, "WET", StringComparison.CurrentCultureIgnoreCase))
                    {
                        int colorIndex = MathLibrary.Math.Random(1, slimecolor.Count);
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:BLOOD]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + slimecolor.Item(colorIndex) + "]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:" + slimeName + ":SINGULAR]");
                        ttl.SetItem(4, "\t[COLOR:" + dumblist.Item(colorIndex) + "]");
                        dscAdj.Add(ColorToString(slimecolor.Item(colorIndex)));
                    }
                    if (mane)
                    {
                        int hairIndex = MathLibrary.Math.Random(1, hairlist.Count);
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:HAIR]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + hairlist.Item(hairIndex) + "]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:hair:SINGULAR]");
                        if (R01())
                        {
                            // When R01() is true, the hair color replaces the last adjective,
                            // which at this point is the covering color just added.
                            dscAdj.SetItem(dscAdj.Count, ColorToString(hairlist.Item(hairIndex)));
                        }
                    }
                    if (feathers)
                    {
                        int featherIndex = MathLibrary.Math.Random(1, featherlist.Count);
                        ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:FEATHER]");
                        ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + featherlist.Item(featherIndex) + "]");
                        ttl.Add("\t\t\t\t[TLCM_NOUN:feathers:PLURAL]");
                        if (R01())
                        {
                            // When R01() is true, the feather color replaces the last adjective,
                            // which may already be the hair color.
                            dscAdj.SetItem(dscAdj.Count, ColorToString(featherlist.Item(featherIndex)));
                        }
                    }
                    if (eyeCount > 0)
                    {
                        int eyeIndex = MathLibrary.Math.Random(1, eyelist.Count);
                        string eyeColor = ColorToString(eyelist.Item(eyeIndex));
                        // The eye color becomes a preference and eye wording only when
                        // ColorToString gives a single word other than black.
                        if (StringLibrary.Strings.IndexOf(eyeColor, " ", 1) == -1 && !string.Equals(eyeColor, "black", StringComparison.CurrentCultureIgnoreCase))
                        {
                            preferences.Add(eyeColor + " eyes");
                            if (R01())
                            {
                                dscAdj.Add(eyeColor + "-eyed");
                            }
                            else
                            {
                                dscDesc.Add(eyeColor + " eyes");
                            }
                        }
                        // Eye color layers are written only for skin, scale and chitin coverings.
                        if (!string.Equals(covering, "FLESH", StringComparison.CurrentCultureIgnoreCase)
                            && !string.Equals(covering, "WET", StringComparison.CurrentCultureIgnoreCase)
                            && !string.Equals(covering, "STONE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Two or more eyes with no body eye in parts get a plural eye layer;
                            // exactly one eye gets a singular layer; more than one with a body eye
                            // gets none.
                            if (eyeCount > 1 && StringLibrary.Strings.IndexOf(parts, "BODY_EYE", 1) == -1)
                            {
                                ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:EYE:EYE]");
                                ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + eyelist.Item(eyeIndex) + "]");
                                ttl.Add("\t\t\t\t[TLCM_NOUN:eyes:PLURAL]");
                            }
                            else if (eyeCount == 1)
                            {
                                ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:EYE]");
                                ttl.Add("\t\t\t[TL_COLOR_MODIFIER:" + eyelist.Item(eyeIndex) + "]");
                                ttl.Add("\t\t\t\t[TLCM_NOUN:eye:SINGULAR]");
                            }
                        }
                    }
                }
                else
                {
                    ttl.Add("\t\t[SET_TL_GROUP:BY_CATEGORY:ALL:ROCK]");
                    ttl.Add("\t\t\t[TL_COLOR_MODIFIER:GRAY]");
                    ttl.Add("\t\t\t\t[TLCM_NOUN:stone:SINGULAR]");
                    ttl.SetItem(4, "\t[COLOR:0:0:1]");
                }
                // Roughly a quarter of creatures get every material's value multiplied by 2..4,
                // plus trade wording.
                if (MathLibrary.Math.Random(0, 277) < 77)
                {
                    ttl.Add("\t[SELECT_MATERIAL:ALL]");
                    ttl.Add("\t\t[MULTIPLY_VALUE:" + MathLibrary.Math.Random(2, 4).ToString() + "]");
                    dscVerb.Add("is valuable for trade");
                }
                // The size bands cover every adult size above 0, so this alert only shows if
                // adultSize ended at 0 or below.
                if (dscSize.Count < 1)
                {
                    RuntimeLibrary.Shell.Alert("error! Creature has no size descriptor", "Mivetec");
                }
                // The full sentence needs at least two descriptions and two verbs, so it can name
                // two different entries of each; otherwise the fixed fallback text is used.
                if (dscDesc.Count > 1 && dscVerb.Count > 1)
                {
                    int firstDesc = MathLibrary.Math.Random(1, dscDesc.Count);
                    int firstVerb = MathLibrary.Math.Random(1, dscVerb.Count);
                    int secondDesc = MathLibrary.Math.Random(1, dscDesc.Count);
                    int secondVerb = MathLibrary.Math.Random(1, dscVerb.Count);
                    // Both second indices are redrawn together until each differs from its first,
                    // which can end because both lists hold at least two entries. Example:
                    // secondDesc equal to firstDesc forces a redraw even if the verbs already
                    // differ.
                    while (firstDesc == secondDesc || firstVerb == secondVerb)
                    {
                        secondDesc = MathLibrary.Math.Random(1, dscDesc.Count);
                        secondVerb = MathLibrary.Math.Random(1, dscVerb.Count);
                    }
                    // Without adjectives the comma and adjective are left out. The full form reads
                    // like "A small, hairless quadruped with clawed toes and a thick mane. It
                    // hunts in packs and lives to an old age."
                    if (dscAdj.Count == 0)
                    {
                        ttl.SetItem(3, "\t[DESCRIPTION:A " + dscSize.Item(MathLibrary.Math.Random(1, dscSize.Count)) + " " + dscNoun.Item(MathLibrary.Math.Random(1, dscNoun.Count)) + " with " + dscDesc.Item(firstDesc) + " and " + dscDesc.Item(secondDesc) + ". It " + dscVerb.Item(firstVerb) + " and " + dscVerb.Item(secondVerb) + ".]");
                    }
                    else
                    {
                        ttl.SetItem(3, "\t[DESCRIPTION:A " + dscSize.Item(MathLibrary.Math.Random(1, dscSize.Count)) + ", " + dscAdj.Item(MathLibrary.Math.Random(1, dscAdj.Count)) + " " + dscNoun.Item(MathLibrary.Math.Random(1, dscNoun.Count)) + " with " + dscDesc.Item(firstDesc) + " and " + dscDesc.Item(secondDesc) + ". It " + dscVerb.Item(firstVerb) + " and " + dscVerb.Item(secondVerb) + ".]");
                    }
                }
                else
                {
                    ttl.SetItem(3, "\t[DESCRIPTION:An unrecognized, randomly-generated creature.]");
                }
                // The crafted name replaces the id in NAME and CASTE_NAME and gives the tile
                // letter; the id stays only in the CREATURE line and in the AddEntity call.
                string creatureName = WordCrafter();
                tileLetter = StringLibrary.Strings.SubString(creatureName, 1, 1);
                ttl.SetItem(5, "\t[CASTE_NAME:" + creatureName + ":" + Pluralize(creatureName) + ":" + creatureName + "]");
                ttl.SetItem(2, "\t[NAME:" + creatureName + ":" + Pluralize(creatureName) + ":" + creatureName + "]");
                // The tile letter is kept as the name gives it below sizeavgx2 and uppercased at
                // or above it; for example an ordinary creature of 200000 gets an uppercase tile.
                if (adultSize < sizeavgx2)
                {
                    ttl.SetItem(6, "\t[CREATURE_TILE:'" + tileLetter + "']");
                }
                else
                {
                    ttl.SetItem(6, "\t[CREATURE_TILE:'" + StringLibrary.Strings.ToUpperCase(tileLetter) + "']");
                }
                // allmobnamelist gains each creature's name after this check, so a later creature
                // with the same name gets the duplicate-name PREFSTRING instead of a preference.
                if (allmobnamelist.IndexOf(creatureName) != -1)
                {
                    ttl.SetItem(7, "\t[PREFSTRING:duplicate name]");
                }
                else
                {
                    // A creature that collected no preferences gets a fixed phrase, so the random
                    // pick always has an entry.
                    if (preferences.Count == 0)
                    {
                        preferences.Add("randomly generated faults");
                    }
                    ttl.SetItem(7, "\t[PREFSTRING:" + preferences.Item(MathLibrary.Math.Random(1, preferences.Count)) + "]");
                }
                allmobnamelist.Add(creatureName);
                // Two blank lines, a row of asterisks and two more blank lines separate this
                // creature's block from the next in the output.
                ttl.Add("");
                ttl.Add("");
                ttl.Add("*****************************");
                ttl.Add("");
                ttl.Add("");
                RuntimeLibrary.Shell.Delay(1);
                // Every ttl line, the fixed slots included, is written in order to creaturefile;
                // ttl is cleared at the start of the next pass.
                for (int line = 1; line <= ttl.Count; line++)
                {
                    creaturefile.WriteLine(ttl.Item(line));
                }
                // Rare creatures are listed on the drawing surface with their class, and the pen
                // moves down 12 after each entry.
                if (!ordinary)
                {
                    if (semiMegabeast)
                    {
                        DrawingLibrary.Drawing.Print("Semimegabeast: " + creatureName);
                    }
                    else
                    {
                        DrawingLibrary.Drawing.Print("Megabeast: " + creatureName);
                    }
                    printY += 12;
                    DrawingLibrary.Drawing.MoveTo(0, printY);
                }
                // Civilized creatures with hands after the cleanup are listed and passed to
                // AddEntity with both their id and their crafted name.
                if (civilized && hasHands && ordinary)
                {
                    DrawingLibrary.Drawing.Print("Civilization: " + creatureName);
                    printY += 12;
                    DrawingLibrary.Drawing.MoveTo(0, printY);
                    AddEntity(code, creatureName);
                }
            }
            // The three outputs are closed only after every creature has been written.
            DFLC.Close();
            entityfile.Close();
            creaturefile.Close();
            // The endless delay loop keeps Run from returning once the files are closed; the
            // drawing surface keeps the printed list meanwhile.
            while (true)
            {
                RuntimeLibrary.Shell.Delay(1);
            }
        }
    }
}
