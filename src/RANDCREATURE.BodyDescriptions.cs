/*
 * Turns a creature's body-token string into descriptive text. prefadd runs a fixed series of
 * substring tests on the string. For each match it appends phrases to the caller's preference list
 * and fragments to the shared dscDesc, dscVerb, dscAdj and dscNoun lists. Several blocks pick
 * their wording with Math.Random or the R01 helper, so two calls on the same string can give
 * different text. Because the tests are plain substring checks, one token can set off more than
 * one block, and some tests exclude longer tokens on purpose. AdjectiveOrNoun files a single trait
 * under either the adjective or the noun list, and ColorToString tidies a color token for display.
 */
using MathLibrary;
using StringLibrary;
using Collections;

namespace RANDCREATURE
{
	public partial class RANDCREATURE
	{
		/// <summary>
		/// Appends to preflist and to the class's description lists; nothing is cleared first, so
		/// repeated calls on the same lists pile up entries. The final finger and toe block can
		/// return early, so the check at the very end runs only when one of RQ, FQ or REG appears.
		/// </summary>
		public void prefadd (string nowthis, StringList preflist)
		{
			int a = 0;
			//Add all skull selections here
			if (Strings.IndexOf (nowthis, "SKULL", 1, true) != -1) { // does not check for ! (SKULL)S 
				preflist.Add ("skulls");
				// The if-chain below has a branch for each value from 0 through 3, so whichever
				// value comes back picks one skull phrase.
				a = Math.Random (0, 3);
				if (a == 0) {
					dscDesc.Add ("a large skull");
				} else if (a == 1) {
					dscDesc.Add ("a strong skull");
				} else if (a == 2) {
					dscDesc.Add ("a small skull");
				} else if (a == 3) {
					dscDesc.Add ("a soft skull");
				}
			}
			//Add all horn selections here
			if (Strings.IndexOf (nowthis, "HORN", 1, true) != -1) { // does not check for !(horn)S
				preflist.Add ("horns");
			}
			//Add all flipper selections here
			if (Strings.IndexOf (nowthis, "FLIPPER", 1, true) != -1) {
				preflist.Add ("flippers");
				dscDesc.Add ("large flippers");
			}
			// Add all necks of beast nature here
			if ((Strings.IndexOf (nowthis, "NECK", 1, true) != -1) && (Strings.IndexOf (nowthis, "NECKS", 1, true) == -1)) {
				preflist.Add ("necks");
				dscDesc.Add ("a long neck");
			}
			if (Strings.IndexOf (nowthis, "8_SIMPLE_HEAD_ARMS", 1, true) != -1) {
				preflist.Add ("many arms");
			}
			if (Strings.IndexOf (nowthis, "8_SIMPLE_HEAD_ARMS", 1, true) != -1) {
				preflist.Add ("intelligence");
				dscVerb.Add ("is the most clever of its kind");
			}
			if (Strings.IndexOf (nowthis, "PROBOSCIS", 1, true) != -1) {
				preflist.Add ("ability to feast on blood");
				dscVerb.Add ("sucks blood from its host with its long nose");
			}
			if (Strings.IndexOf (nowthis, "UPPERBODY_PINCERS", 1, true) != -1) {
				preflist.Add ("horrifying freakish appearance");
				preflist.Add ("pincers");
				dscDesc.Add ("pincers");
			}
			// A description is added only when all three parts are present; each part on its own
			// is still handled by its own block further down.
			if ((Strings.IndexOf (nowthis, "BASIC_HEAD", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1) && (Strings.IndexOf (nowthis, "TEETH", 1, true) != -1)) {
				dscDesc.Add ("an enormous toothy maw instead of a head");
			}
			if (Strings.IndexOf (nowthis, "TUSK", 1, true) != -1) {
				preflist.Add ("tusks");
				dscVerb.Add ("attacks with its long tusks when angered");
			}
			if (Strings.IndexOf (nowthis, "SIX_TENTACLES", 1, true) != -1) {
				preflist.Add ("horrifying freakish appearance");
				dscVerb.Add ("terrifies the land through which it roams");
				int b = Math.Random (0, 4);
				switch (b) {
				case (0):
					dscDesc.Add ("many tentacle-like arms");
					break;

				case (1):
					dscDesc.Add ("many waving tentacles");
					break;

				case (2):
					dscDesc.Add ("many long tentacles");
					break;

				case (3):
					dscDesc.Add ("many sinewy tentacles");
					break;

				case (4):
					dscDesc.Add ("many suckered tentacles");
					break;
				}
			}
			//Add all teeth here
			if (Strings.IndexOf (nowthis, "TEETH", 1, true) != -1) {
				preflist.Add ("teeth");
				if (Strings.IndexOf (nowthis, "TENTACLE_TEETH", 1, true) != -1) {
					dscDesc.Add ("rows of razor-like teeth");
				}
				if ((Strings.IndexOf (nowthis, "GENERIC_TEETH_WITH_LARGE_EYE_TEETH", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1)) {
					dscAdj.Add ("long-toothed");
					dscAdj.Add ("fanged");
					preflist.Add ("toothy maw");
					int c = Math.Random (0, 2);
					switch (c) {
					case (0):
						dscDesc.Add ("a mouth full of shark teeth");
						break;

					case (1):
						dscDesc.Add ("a face full of incredibly long teeth");
						break;

					case (2):
						dscDesc.Add ("razor-sharp teeth");
						break;
					}
				}
			}
			// Requiring a colon or bracket right after TEETH matches only a standalone TEETH
			// token. A token like TENTACLE_TEETH: has an underscore before TEETH, so it does not
			// match here.
			if ((Strings.IndexOf (nowthis, ":TEETH:", 1, true) != -1) || (Strings.IndexOf (nowthis, ":TEETH]", 1, true) != -1)) {
				dscDesc.Add ("many sharp teeth");
			}
			//Add all eyes here
			if ((Strings.IndexOf (nowthis, "EYES", 1, true) != -1) || (Strings.IndexOf (nowthis, "BODY_EYE:", 1, true) != -1)) {
				preflist.Add ("eyes");
				// d sums the eye counts implied by each matched token. For example, EYESTALK plus
				// 2EYES: gives 2 + 2 = 4, which picks "four eyes". When only a bare EYES token
				// matches, d stays 0 and becomes 1, a single large eye.
				int d = 0;
				if (Strings.IndexOf (nowthis, "EYESTALK", 1, true) != -1) {
					d += 2;
				}
				if (Strings.IndexOf (nowthis, "4EYES", 1, true) != -1) {
					d += 4;
				}
				if (Strings.IndexOf (nowthis, "3EYES", 1, true) != -1) {
					d += 3;
				}
				// The trailing colon or bracket keeps longer tokens that begin with 2EYES from
				// being counted as two more eyes.
				if ((Strings.IndexOf (nowthis, "2EYES:", 1, true) != -1) || (Strings.IndexOf (nowthis, "2EYES]", 1, true) != -1)) {
					d += 2;
				}
				if (d == 0) {
					d += 1;
				}
				if (d == 2) {
					dscDesc.Add ("large eyes to penetrate the darkness");
				} else if (d == 1) {
					dscDesc.Add ("a single large eye");
				} else if (d == 3) {
					dscDesc.Add ("three eyes");
					preflist.Add ("three eyes");
				} else if (d == 4) {
					dscDesc.Add ("four eyes");
					preflist.Add ("four eyes");
				} else if (d == 5) {
					dscDesc.Add ("five eyes");
					preflist.Add ("five eyes");
					preflist.Add ("freakish appearance");
				} else if (d == 6) {
					dscDesc.Add ("six eyes");
					preflist.Add ("six eyes");
					preflist.Add ("horrifying freakish appearance");
				} else if (d == 7) {
					dscDesc.Add ("seven eyes");
					preflist.Add ("seven eyes");
					preflist.Add ("horrifying appearance");
				} else if (d == 8) {
					if (Math.Random (0, 1) == 0) {
						dscDesc.Add ("eight eyes");
					} else {
						dscDesc.Add ("spider-like eyes");
					}
					preflist.Add ("eight eyes");
					preflist.Add ("spider-like eyes");
				} else if (d > 8) {
					dscDesc.Add ("many eyes");
					preflist.Add ("bizarre appearance");
				}
			} else {
				dscDesc.Add ("no eyes");
			}
			// Add all mouths here
			if (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1) {
				preflist.Add ("mouths");
				if (Strings.IndexOf (nowthis, "TENTACLE_MOUTH", 1, true) == -1) {
					dscDesc.Add ("a gaping mouth");
				}
			} else if (Strings.IndexOf (nowthis, "PROBOSCIS", 1, true) == -1) {
				int e = Math.Random (0, 3);
				dscDesc.Add ("no mouth");
				if (e == 0) {
					dscVerb.Add ("is said to feed on evil alone");
				} else if (e == 1) {
					dscVerb.Add ("absorbs nutrients through its skin");
				} else if (e == 2) {
					dscVerb.Add ("feeds on fear");
				} else if (e == 3) {
					dscVerb.Add ("is a very mysterious creature");
				}
			}
			if (Strings.IndexOf (nowthis, "BEAK", 1, true) != -1) {
				preflist.Add ("beaks");
				if (Math.Random (0, 1) == 1) {
					dscDesc.Add ("a sharp beak");
				} else {
					dscDesc.Add ("a wide beak");
				}
			}
			if (Strings.IndexOf (nowthis, "FOUR_TENTACLE", 1, true) != -1) {
				dscDesc.Add ("four tentacles");
			}
			if ((Strings.IndexOf (nowthis, "BODY_HEAD", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1)) {
				dscNoun.Add ("mouth");
			}
			if ((Strings.IndexOf (nowthis, "BODY_HEAD", 1, true) != -1) && (Strings.IndexOf (nowthis, "2TUSKS", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1)) {
				dscDesc.Add ("a body mostly taken up by its tusked mouth");
			}
			if (Strings.IndexOf (nowthis, "EARS", 1, true) != -1) {
				preflist.Add ("ears");
				if (R01 ()) {
					dscDesc.Add ("large ears");
				} else {
					dscDesc.Add ("pointed ears");
				}
			}
			//Add all facial features here
			if (Strings.IndexOf (nowthis, "FACIAL_FEATURES", 1, true) != -1) {
				preflist.Add ("resounding hoots");
			}
			// All five tokens must appear together with BODY_HEAD before the man-headed
			// description is added.
			if ((Strings.IndexOf (nowthis, "BODY_HEAD", 1, true) != -1) && (Strings.IndexOf (nowthis, "EARS", 1, true) != -1) && (Strings.IndexOf (nowthis, "NOSE", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1) && (Strings.IndexOf (nowthis, "EYES", 1, true) != -1)) {
				dscDesc.Add ("a body shaped as the head of a man");
			}
			if ((Strings.IndexOf (nowthis, "LARGE_MANDIBLES", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1) && (Strings.IndexOf (nowthis, "EYES", 1, true) != -1)) {
				dscDesc.Add ("the head of an insect");
			}
			if (Strings.IndexOf (nowthis, "7HEADNECKS", 1, true) != -1) {
				dscDesc.Add ("seven biting heads");
				preflist.Add ("seven heads");
			}
			// Add all tails here
			if (Strings.IndexOf (nowthis, "TAIL_STANCE", 1, true) != -1) {
				dscDesc.Add ("the tail of a fish instead of legs");
				preflist.Add ("tails");
			}
			if (Strings.IndexOf (nowthis, "LARGE_MANDIBLES", 1, true) != -1) {
				dscDesc.Add ("large mandibles");
				AdjectiveOrNoun ("biting", "biter");
			}
			// TAIL also matches TAIL_STANCE, so a fish-tailed creature can get a second tail
			// phrase. Nothing is added unless the first random test returns 1.
			if (Strings.IndexOf (nowthis, "TAIL", 1, true) != -1) {
				if (Math.Random (0, 1) == 1) {
					if (Math.Random (0, 1) == 1) {
						dscDesc.Add ("a long prehensile tail");
					} else {
						dscDesc.Add ("an enormous tail");
					}
				}
			}
			if (Strings.IndexOf (nowthis, "2HEAD_HORN", 1, true) != -1) {
				if (Math.Random (0, 1) == 1) {
					dscDesc.Add ("horns");
				} else {
					dscDesc.Add ("the horns of a great elk");
				}
			}
			// STALK also matches EYESTALK, so eyestalk creatures get this phrase as well as the
			// eye count above.
			if (Strings.IndexOf (nowthis, "STALK", 1, true) != -1) {
				if (Math.Random (0, 1) == 1) {
					dscDesc.Add ("two long eyestalks");
				} else {
					dscDesc.Add ("two short eyestalks");
				}
			}
			if (Strings.IndexOf (nowthis, "TENTACLE_MOUTH", 1, true) != -1) {
				dscDesc.Add ("two mouths at the end of a pair of tentacles");
			}
			if (Strings.IndexOf (nowthis, "WINGS", 1, true) != -1) {
				// For a creature that does not fly, the chained R01 calls choose the wording. The
				// first true result gives limp wings and a second true result gives heavy wings;
				// otherwise the wings are tiny. "flightless" is added in every one of these cases.
				if (!flies) {
					if (R01 ()) {
						dscDesc.Add ("wings that fall limp at its side");
					} else if (R01 ()) {
						dscDesc.Add ("heavy, useless wings");
					} else {
						dscDesc.Add ("tiny, worthless wings");
					}
					dscAdj.Add ("flightless");
				} else if (R01 ()) {
					dscVerb.Add ("flies with bat wings");
				} else {
					dscDesc.Add ("great, majestic wings");
				}
			}
			// The most specific body pairing is tested first, and the else-if chain makes sure
			// only one crawling verb is added.
			if ((Strings.IndexOf (nowthis, "4ARMS_STANCE", 1, true) != -1) && (Strings.IndexOf (nowthis, "BASIC_1PARTBODY", 1, true) != -1)) {
				dscVerb.Add ("crawls along the ground with its four clawed hands");
			} else if ((Strings.IndexOf (nowthis, "4ARMS_STANCE", 1, true) != -1) && (Strings.IndexOf (nowthis, "BODY_HEAD", 1, true) != -1)) {
				dscVerb.Add ("crawls along with four long arms");
			} else if (Strings.IndexOf (nowthis, "4ARMS_STANCE", 1, true) != -1) {
				dscVerb.Add ("crawls along the ground");
			}
			if ((Strings.IndexOf (nowthis, "BODY_WITH_HEAD_FLAG", 1, true) != -1) && (Strings.IndexOf (nowthis, "MOUTH", 1, true) != -1)) {
				dscVerb.Add ("eats with a mouth on the bottom of its body");
			}
			// The counts are added up across tokens. For example, 2FINGERS and 3FINGERS together
			// give "5 fingers on each hand". Zero totals add nothing.
			if ((Strings.IndexOf (nowthis, "RQ", 1, true) == -1) && (Strings.IndexOf (nowthis, "FQ", 1, true) == -1) && (Strings.IndexOf (nowthis, "REG", 1, true) == -1)) {
				int numfingers = 0;
				int numtoes = 0;
				if (Strings.IndexOf (nowthis, "2FINGERS", 1, true) != -1) {
					numfingers += 2;
				}
				if (Strings.IndexOf (nowthis, "3FINGERS", 1, true) != -1) {
					numfingers += 3;
				}
				if (Strings.IndexOf (nowthis, "4FINGERS", 1, true) != -1) {
					numfingers += 4;
				}
				if (Strings.IndexOf (nowthis, "5FINGERS", 1, true) != -1) {
					numfingers += 5;
				}
				if (numfingers > 0) {
					dscDesc.Add (numfingers.ToString () + " fingers on each hand");
				}
				if (Strings.IndexOf (nowthis, "2TOES", 1, true) != -1) {
					numtoes += 2;
				}
				if (Strings.IndexOf (nowthis, "3TOES", 1, true) != -1) {
					numtoes += 3;
				}
				if (Strings.IndexOf (nowthis, "4TOES", 1, true) != -1) {
					numtoes += 4;
				}
				if (Strings.IndexOf (nowthis, "5TOES", 1, true) != -1) {
					numtoes += 5;
				}
				if (numtoes > 0) {
					dscDesc.Add (numtoes.ToString () + " toes on each foot");
				}
				// Ends the method, so the forelimb-hand check below is skipped whenever none of
				// RQ, FQ or REG is present.
				return;
			}
			// This token contains RQ, so it can only match here, after the early return has been
			// passed.
			if ((Strings.IndexOf (nowthis, "5TOES_RQ_ANON", 1, true) != -1) && (Strings.IndexOf (nowthis, "QUADRUPED", 1, true) != -1)) {
				dscDesc.Add ("hands at the end of its forelimbs");
			}
		}

		//Helpers
		public bool R01 ()
		{
			// Returns true only when Math.Random(0, 1) yields 1; used as the coin flip throughout
			// prefadd.
			bool isTrue = false;
			if (Math.Random (0, 1) == 1) {
				isTrue = true;
			}
			return isTrue;
		}

		public void AdjectiveOrNoun (string adjective, string noun)
		{
			// Exactly one of the two lists receives an entry on each call.
			if (R01 ()) {
				dscAdj.Add (adjective);
				return;
			}
			dscNoun.Add (noun);
		}

		public string ColorToString (string c1)
		{

			// Underscores must become spaces before "iris eye " can be removed. For example,
			// IRIS_EYE_AMBER:1 is lowercased to iris_eye_amber:1, becomes iris eye amber:1, then
			// amber:1, then amber.
			return Strings.Replace (Strings.Replace (Strings.Replace (Strings.ToLowerCase (c1), "_", " ", false), "iris eye ", ""), ":1", "");
		}
	}
}
