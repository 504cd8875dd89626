/*
 * Builds the scripted entries for a run of scenes, one public static method per scene, each
 * returning an ordered List<string> and taking no parameters. No method reads or writes any shared
 * state. Each call allocates a fresh list, appends entries in sequence order and hands that list
 * to the caller, so a caller can keep or change the result without affecting later calls. Entries
 * take two forms: literal strings starting with ".c." or ".b", some with a Conversation constant
 * appended after ".e", and text lines built by putting a Conversation constant in front of a
 * literal. The first entry in every method is ".c.r".
 */
using System.Collections.Generic;

/// <summary>
/// Declared static and has no fields, so it cannot be instantiated and nothing carries over from
/// one call to the next. Its 34 methods are independent builders: 33 are named PartN_ChapterFour
/// with N running from 1 to 33, and the last is NinoCeciliaFight. None calls another, so they can
/// be invoked in any order and any number of times.
/// </summary>
public static class ChapterFourScripts {
	/// <summary>
	/// Returns 46 entries, added one per line in the order shown. Call sites that depend on
	/// positions or counts in this list need updating when entries are inserted or removed here.
	/// </summary>
	public static List<string> Part1_ChapterFour() {
		// A new list is allocated on every call. This is what keeps results independent: a list
		// cached in a static field would let one caller's edits show up in the next caller's copy.
		List<string> temp = new List<string>();

		// ".c.r" sits at index 0, as it does in every other method of this class. Anything
		// inserted ahead of it breaks that shared layout.
		temp.Add(".c.r");
		// Two ".c.i1-10.e" entries with different constants appended, followed by a ".c.m1-2.e"
		// entry that reuses the first constant. The digits and hyphens are part of the string
		// literal and are never computed.
		temp.Add(".c.i1-10.e" + Conversation.MINDYV1_SLEEPY);
		temp.Add(".c.i1-10.e" + Conversation.MINZYV1_SLEEPY);
		temp.Add(".c.m1-2.e" + Conversation.MINDYV1_SLEEPY);
		// This is the first text entry. Conversation.NONE is joined directly to "The next
		// morning." with nothing in between, so any separator between prefix and text has to come
		// from the constant's own value.
		temp.Add(Conversation.NONE + "The next morning.");
		temp.Add(Conversation.MINDY + "Mmm... tired.");
		// The same ".c.m1-" prefix appears here with a different number after the hyphen and a
		// different constant. It is still a single string, made by concatenating the literal and
		// the constant.
		temp.Add(".c.m1-1.e" + Conversation.MINZYV1_SLEEPY);
		temp.Add(Conversation.MINZY + "Mmm... how are you feeling, Mindy?");
		// ".c.i2-2.e" is followed by MINDYV1_HAPPY, and the text entry comes on the very next
		// line. Swapping the two lines changes which of them a consumer that walks the list front
		// to back meets first.
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Good as new!");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		// The \n escape in this literal becomes a real newline character, so this one list item
		// holds two lines of text. Splitting the sentence into two Add calls would produce two
		// entries and shift every later index by one.
		temp.Add(Conversation.NONE + "Minzy noticed Mindy was still weak. It seems like only\nhalf of her Energy was restored.");
		temp.Add(Conversation.MINZY + "...");
		// Only the appended constant differs from the entry three lines up: ".c.i1-1.e" is
		// followed by MINZYV1_MAD here and by MINZYV1_SAD there. Each is a separate entry, so the
		// same prefix can appear many times in one list.
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "No! You're not good as new! You're lying!");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "W-well... I think--");
		temp.Add(Conversation.MINZY + "Stop it, Mindy. Stop making excuses! Tell me the truth.\nYou're hiding something!");
		// Two dot-prefixed entries in a row, for MINDYV1_SIGH and then MINZYV1_SAD, with no text
		// between them. Consecutive entries of this form are allowed and are kept in the order
		// added.
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SIGH);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.NONE + "Mindy seems to be deep in thought as if she's trying to\ncome up with another good excuse.");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Why, Mindy? You lied about the negative effects!");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "I didn't lie... I just didn't tell you everything!");
		temp.Add(Conversation.MINZY + "But why...");
		// The text holds one \n, so this entry spans two lines: the break falls after "told you",
		// and "that day, you wouldn't have let me transformed." starts the second.
		temp.Add(Conversation.MINDY + "Because you're always worried! If I would've told you\nthat day, you wouldn't have let me transformed.");
		temp.Add(Conversation.MINZY + "...");
		temp.Add(Conversation.MINZY + "The two spells you casted... the negative effects, are\nthey permanent?");
		temp.Add(Conversation.MINDY + "Y-yes...");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Why did you cast them! It's not worth it!");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.MINZY + "Your body regenerates both Energy and Spiritual Energy\ntwo times slower now...");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.MINDY + "We didn't have a choice! It was the only way!");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINZY + "Yeah, but I rather repeat the cycle then have you suffer\nlike this...");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINDY + "It's okay, Minzy. I don't regret it.");
		// ".c.i1-2.e" is used here with MINDYV1_MAD, whereas earlier MINDYV1 entries in this
		// method used ".c.i2-2.e". The prefix and the constant are chosen independently for each
		// entry.
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.NONE + "Mindy and Minzy heared a loud scream.");
		temp.Add(Conversation.MINZY + "What was that!?");
		// The last entry is a Conversation.MINDY text line. The list ends with whatever was added
		// last and has no closing marker.
		temp.Add(Conversation.MINDY + "I don't know, but let's check it out!");

		// The list is returned as it is, with no wrapping or copying, so the caller gets this
		// exact instance.
		return temp;
	}

	/// <summary>
	/// Returns 45 entries. Like the other builders it takes no input, so every call produces
	/// identical content.
	/// </summary>
	public static List<string> Part2_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		// These opening lines match the shape of Part1's opening lines — two ".c.i1-10.e" entries
		// and then ".c.m" entries — but use MAD constants and add a second ".c.m" line for
		// MINZYV1_MAD.
		temp.Add(".c.i1-10.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i1-10.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.m1-2.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.m1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINDY + "Where was it?");
		temp.Add(Conversation.NONE + "A loud scream echoed in the hallways.");
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.MINDY + "I think it's in the hallways!");
		// ".c.m1-3.e" and ".c.m1-2.e" appear together, one per constant, before the next MINDY
		// text line. The number after the hyphen differs between them.
		temp.Add(".c.m1-3.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.m1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINDY + "Come on, let's go!");
		temp.Add(Conversation.NONE + "Minzy quickly grabbed Mindy's right hand.");
		temp.Add(".c.i2-3.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINZY + "W-wait!");
		temp.Add(Conversation.MINDY + "What's the matter?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.MINZY + "That scream, I think it's Nino.");
		temp.Add(Conversation.MINDY + "Huh? What makes you think that? We still have more\nattacks to defend.");
		temp.Add(Conversation.MINZY + "After defending Entrance Three yesterday, Cecilia was\ntalking to Seven near the Sakura Platform.");
		temp.Add(Conversation.MINZY + "I walked up to them and asked what was she doing here.");
		temp.Add(Conversation.MINZY + "She said she would bring Nino today.");
		temp.Add(Conversation.MINDY + "But why would she do something like that?");
		temp.Add(Conversation.MINZY + "I don't know, but remember what we talked about two\ndays ago?");
		temp.Add(Conversation.MINDY + "Yeah... but are you sure we should attack her right now?");
		temp.Add(Conversation.MINZY + "We should at least try. Let's prepare to transform and\nattack her. Do you have enough Energy?");
		temp.Add(Conversation.MINDY + "Yeah, I think so.");
		temp.Add(Conversation.MINZY + "Okay. Mindy, look at me.");
		// Three MINZYV1 constants in a row (MAD, EMBARASSED, NORMAL), each in an entry placed
		// directly before a MINZY text line. Moving one of them past its text line changes the
		// pairing a sequential reader sees.
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "If I look like this, we transform and attack.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_EMBARASSED);
		temp.Add(Conversation.MINZY + "If I look like this, we cancel the plan.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Got it?");
		temp.Add(".c.i2-3.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINDY + "W-wait. Can you show me the second one again?");
		// This reuses MINZYV1_EMBARASSED with the same ".c.i1-2.e" prefix as eight lines up.
		// Identical entries can appear more than once in a list, and nothing removes duplicates.
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_EMBARASSED);
		temp.Add(Conversation.MINZY + "You mean this?");
		temp.Add(".c.i2-3.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Hehe.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Gaah! Stop playing around. Let's go.");
		// Two ".c.m1-11.e" entries, one for each MV1 constant, come just before the final text
		// entry. The method still ends on a text line, not on a dot-prefixed entry.
		temp.Add(".c.m1-11.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Okay.");

		return temp;
	}

	/// <summary>
	/// Returns 12 entries, one of the shortest lists in the class.
	/// </summary>
	public static List<string> Part3_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-10.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i1-10.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.m1-1.e" + Conversation.MINDYV1_MAD);
		// The ".c.m" lines pair MINDYV1_MAD with "1-1" and MINZYV1_SIGH with "1-2". Each carries
		// its own constant, so expressions in the same list can differ per entry.
		temp.Add(".c.m1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINDY + "Why is Seven on the floor!?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.MINDY + "I don't see anyone...");
		// This is the first use of Conversation.QMARK in the class. Like the other Conversation
		// prefixes, it is joined directly to the literal with no separator added here.
		temp.Add(Conversation.QMARK + "Ahhhh!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.MINDY + "Around the corner?");

		return temp;
	}

	/// <summary>
	/// Returns 97 entries. Besides the MINDYV1 and MINZYV1 constants it uses CECILIA_* and NINO_*
	/// constants, all of which come from Conversation, as do the prefixes NINO and CECILIA.
	/// </summary>
	public static List<string> Part4_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		// CECILIA_TOUGH and NINO_CRY each get a ".c.i2-11.e" entry and then a ".c.m" entry, with
		// "2-4" for CECILIA_TOUGH and "2-3" for NINO_CRY. The ".c.i" entries come before the
		// ".c.m" entries for the same constants.
		temp.Add(".c.i2-11.e" + Conversation.CECILIA_TOUGH);
		temp.Add(".c.i2-11.e" + Conversation.NINO_CRY);
		temp.Add(".c.m2-4.e" + Conversation.CECILIA_TOUGH);
		temp.Add(".c.m2-3.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.MINDY + "What the!?");
		temp.Add(Conversation.MINZY + "Why are there so many Cecilias!?");
		temp.Add(Conversation.NONE + "Mindy noticed Minzy's signal.");
		temp.Add(Conversation.MINDY + "TRANS--");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_EMBARASSED);
		temp.Add(Conversation.NONE + "Minzy quickly turned around and cover Mindy's mouth.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		temp.Add(Conversation.NONE + "Mindy realized Minzy always make that facial expression.");
		temp.Add(Conversation.MINDY + "(She could've chosen a better expression to make...)");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.NONE + "Cecilia placed her sword closer to Nino's neck.");
		temp.Add(Conversation.NINO + "Ahhh! P-please stop!");
		temp.Add(Conversation.MINZY + "What do you want from us!?");
		temp.Add(Conversation.MINDY + "And what did you do to Seven!?");
		// CECILIA_WORRY is appended to the same ".c.i2-4.e" prefix that CECILIA_HAPPY uses four
		// lines below. Only the constant changes between the two.
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(Conversation.NONE + "Cecilia looked down and saw Seven on the floor.");
		temp.Add(Conversation.CECILIA + "Eeh? What's he doing down there?");
		temp.Add(Conversation.MINDY + "It wasn't you?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.NONE + "Cecilia released Nino and gently pushed her forward.");
		temp.Add(Conversation.CECILIA + "No. Well anyways, here's Nino.");
		// ".c.m1-11.e" with CECILIA_HAPPY sits between two CECILIA text lines. Its position in the
		// sequence, not any value in it, determines where it falls relative to that text.
		temp.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Have fun!");
		temp.Add(Conversation.CECILIA + "Until next time!");
		temp.Add(Conversation.MINZY + "T-that's it!?");
		temp.Add(Conversation.MINDY + "She's just going to let her go?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.NINO + "Princess...");
		temp.Add(Conversation.MINDY + "Nino... I'm sorry.");
		temp.Add(Conversation.MINDY + "Did they tell you everything?");
		temp.Add(Conversation.NINO + "Yes.");
		temp.Add(Conversation.MINDY + "How are you feeling?");
		temp.Add(Conversation.NINO + "Really, really bad.");
		temp.Add(Conversation.NONE + "Mindy tried to comfort Nino.");
		temp.Add(Conversation.MINDY + "It's okay.");
		// The \n splits this entry after "less", so the second line of the entry begins with "than
		// 24 hours left!". The "24" is literal text, not a computed value.
		temp.Add(Conversation.NINO + "No, it's not okay! Princess abandoned me and I have less\nthan 24 hours left!");
		temp.Add(Conversation.NINO + "I have no master. I have no purpose in life anymore.");
		temp.Add(Conversation.NONE + "Nino's tears began to flow down her cheeks.");
		temp.Add(Conversation.NINO + "I should just kill myself!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.NONE + "Mindy has gone furious.");
		temp.Add(Conversation.MINDY + "Then give yourself a purpose! You should try to enjoy\nthe remaining time you have left!");
		temp.Add(Conversation.MINDY + "Don't ever, EVER say that again!");
		temp.Add(Conversation.NINO + "Then tell me what I should do! I have no one left. I'm\nstuck in this stupid place.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "W-well...");
		temp.Add(Conversation.NINO + "I hated this place ever since the first time I stepped in\nhere!");
		temp.Add(Conversation.NINO + "Now I'm going to die here...");
		temp.Add(Conversation.NINO + "What did I do to deserve this!?");
		temp.Add(Conversation.NONE + "Mindy didn't know what to say. She knew nothing she\ncan say now can comfort her.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "Stop being a spoiled bitch.");
		temp.Add(Conversation.NINO + "W-what!?");
		temp.Add(Conversation.MINZY + "That stupid guy on the ground is your friend, isn't he?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "What about us? Are we not your friends?");
		temp.Add(Conversation.MINZY + "Can't you see my master is trying to comfort you?");
		temp.Add(Conversation.MINZY + "Do you want her to get down on her knees and beg?");
		temp.Add(Conversation.MINZY + "She wanted to save you ever since she heard you were\ncaptured, unlike your selfish Princess.");
		temp.Add(Conversation.MINZY + "Can't you at least show some gratitude?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.MINDY + "Minzy... that's enough.");
		temp.Add(Conversation.NINO + "...");
		temp.Add(".c.i2-3.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.NONE + "Nino wiped her tears. It looked like Minzy's words got to\nher.");
		temp.Add(Conversation.NINO + "Fine! Then tell me what I should do with the remaining\ntime I have left in this stupid place.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "Why don't you just make your own decisions.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "You can come with us!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Eeh!? M-Mindy, are you crazy?");
		temp.Add(Conversation.MINZY + "She's useless!");
		temp.Add(Conversation.MINDY + "Minzy, that's mean!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i2-3.e" + Conversation.NINO_MAD);
		temp.Add(Conversation.NINO + "I'm not useless!");
		// This is the first ".bChangeBGMEndDemo" entry. It occurs once in each of 13 methods and
		// is always followed directly by a Conversation.QMARK entry. It has no ".c." prefix and
		// nothing appended.
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.NINO + "I'm coming!");
		temp.Add(Conversation.MINZY + "No. You're not. You'll just get in our way.");
		temp.Add(Conversation.NINO + "You said I can make my own decisions, so I'm coming!");
		temp.Add(Conversation.MINDY + "It's okay, you can come Nino.");
		// Three ".c.m2-10.e" entries, each with a different constant (MINDYV1_HAPPY, MINZYV1_MAD,
		// NINO_MAD), are grouped just before the closing MINZY line.
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.m2-10.e" + Conversation.NINO_MAD);
		temp.Add(Conversation.MINZY + "Whatever! Just don't get in our way.");

		return temp;
	}

	/// <summary>
	/// Returns 87 entries. Several text literals here hold two \n escapes and so span three lines
	/// within a single entry.
	/// </summary>
	public static List<string> Part5_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		// NINO_NORMAL is given ".c.i2-4.e". In this method all NINO_* constants use that same
		// prefix, while the MINDYV1 and MINZYV1 entries use ".c.i1-1.e", ".c.i1-2.e" or
		// ".c.i2-2.e".
		temp.Add(".c.i2-4.e" + Conversation.NINO_NORMAL);
		temp.Add(Conversation.MINZY + "So what exactly can you do without your Master?");
		// Two NINO_* entries come back to back with a text line between each (SAD, then POUT).
		// Each change of constant needs its own Add, because an entry carries exactly one appended
		// constant.
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.NINO + "Abandoned Sakuras don't have to rely on a master.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_POUT);
		temp.Add(Conversation.NINO + "We never run out of Energy.");
		temp.Add(Conversation.MINZY + "Yeah, and what exactly can you do to help us?");
		temp.Add(Conversation.NINO + "I-I can use support magic!");
		temp.Add(Conversation.MINZY + "Like what?");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Like double your Energy and Spiritual Energy\nregeneration!");
		temp.Add(Conversation.MINZY + "Then you're useless.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.NINO + "W-what!? Why...? I always use those two spells on the\nPrincess!");
		// This literal holds two \n escapes, so it yields a single entry of three lines that break
		// after "spells'" and after "Energy and". Reflowing the text means moving the escapes, not
		// adding entries.
		temp.Add(Conversation.MINZY + "Mindy used two forbidden spells. Those two spells'\nnegative effect permanently reduced her Energy and\nSpiritual Energy regeneration by half.");
		temp.Add(Conversation.MINZY + "On top of that, no regeneration spell works. I already\ntried one.");
		temp.Add(Conversation.NINO + "R-really? But that's the only helpful spell I know...");
		temp.Add(Conversation.MINZY + "So you're useless.");
		temp.Add(Conversation.MINDY + "It's okay. Don't worry about it!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Mindy you have to becareful. You regenerate two times\nslower now.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		temp.Add(Conversation.MINDY + "Yeah, I know...");
		// Three dot-prefixed entries in a row (NINO_MAD, MINZYV1_SIGH, MINDYV1_NORMAL) come before
		// the next text line. All three stay in front of it in the order added.
		temp.Add(".c.i2-4.e" + Conversation.NINO_MAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.NINO + "I-I'm going to try anyways!");
		temp.Add(Conversation.NONE + "Nino prepared to cast a spell.");
		temp.Add(Conversation.MINZY + "Do whatever you want. I told you it's going to have no\neffect.");
		// "Rapid Rejuvenation!" is stored as plain text after Conversation.NINO. No entry in this
		// method sets or reads a value; any effect comes from whoever interprets the list.
		temp.Add(Conversation.NINO + "Rapid Rejuvenation!");
		temp.Add(Conversation.MINDY + "...");
		temp.Add(Conversation.MINZY + "...");
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.NINO + "...");
		temp.Add(Conversation.MINZY + "I told you so.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_MAD);
		temp.Add(Conversation.NONE + "Nino's furious.");
		temp.Add(Conversation.NONE + "Nino prepared to cast two spells.");
		temp.Add(Conversation.NINO + "Nino Power!");
		temp.Add(Conversation.MINDY + "What's Nino Power...?");
		temp.Add(Conversation.MINZY + "She probably made it up.");
		temp.Add(Conversation.NINO + "Nino Rapid Rejuvenation!");
		temp.Add(Conversation.NONE + "Mindy's body began to regenerate Energy and Spiritual\nEnergy at her usual rate.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "W-what the hell!?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINDY + "It worked!");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "It worked? It worked!");
		temp.Add(Conversation.NONE + "Nino jumped in joy.");
		temp.Add(Conversation.MINZY + "How's that even possible?");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Minzy! It feels like all the negative effects are gone.");
		temp.Add(Conversation.MINDY + "It's like my body's regenerating Energy and Spiritual\nEnergy normally again!");
		temp.Add(Conversation.MINZY + "R-really?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.NINO + "It's not permanent though. I'll have to keep\ncasting it.");
		temp.Add(Conversation.MINZY + "How did you do that? What's Nino Power!?");
		temp.Add(Conversation.NONE + "Nino felt confident and proud of herself.");
		// Two \n escapes give this entry three lines. The "ninety-nine percent" in it is spelled
		// out in the text and is never converted to a number anywhere in this class.
		temp.Add(Conversation.NINO + "It's a spell I learned for emergency uses. It uses\nninety-nine percent of my Energy, but it makes my next\nspell two times more effective.");
		temp.Add(Conversation.MINZY + "Ninety-nine? You still look like you have full Energy to\nme.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.NINO + "W-well... that's because I'm abandoned! I have no\nmaster! How many more times do you want me to repeat\nthat!");
		temp.Add(Conversation.MINZY + "I-I didn't mean it like that!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINZY + "Wow, an Abandoned Sakura could be really dangerous if\nthey have unlimited Energy.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "Too bad Nino only knows how to use one spell.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_MAD);
		temp.Add(Conversation.NINO + "Hey!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "I feel great! Thank you, Nino!");
		temp.Add(".c.i2-4.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.NINO + "I-It's no problem. I'll keep casting it!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINDY + "Yay! Go, Nino!");
		temp.Add(Conversation.MINZY + "What about me!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_EMBARASSED);
		temp.Add(Conversation.MINDY + "Yay! Go, Minzy?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		// NINO_MAD gets the prefix ".c.i1-4.e" here instead of the ".c.i2-4.e" used throughout
		// this method, directly before the closing MINDY line.
		temp.Add(".c.i1-4.e" + Conversation.NINO_MAD);
		temp.Add(Conversation.MINDY + "They're coming!");

		return temp;
	}

	/// <summary>
	/// Returns 24 entries. The dot-prefixed entries use the same four prefixes as the end of Part5.
	/// </summary>
	public static List<string> Part6_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		// The opening pattern — MINDYV1 with "1-1", MINZYV1 with "1-2", NINO with "2-4" — repeats
		// Part5's opening with different constants.
		temp.Add(".c.i2-4.e" + Conversation.NINO_NORMAL);
		temp.Add(Conversation.MINZY + "They are starting to come in larger groups.");
		temp.Add(Conversation.MINZY + "It feels like they're trying to force us to transform.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "You guys look so cool when transformed!");
		temp.Add(Conversation.MINZY + "Are you saying we don't look cool right now!?");
		temp.Add(".c.i2-4.e" + Conversation.NINO_POUT);
		temp.Add(Conversation.NINO + "N-no! That's not what I meant.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.MINDY + "Thanks, Nino!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.NINO + "You don't have to keep thanking me, Mindy! I mean, if\nyou want to, I'm okay with it.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "You don't want me to thank you?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.NINO + "No! That's not it! The Princess rarely ever thanks me...");
		temp.Add(Conversation.NINO + "I'm just not use to it.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINZY + "You're going to hear Mindy say that a lot.");
		temp.Add(Conversation.NINO + "Okay!");
		// The text entry ends with one \n, so its second line begins with "Seven.". It is the last
		// entry before the return.
		temp.Add(Conversation.MINZY + "Let's head back. I'm curious to know what happened to\nSeven.");

		return temp;
	}

	/// <summary>
	/// Returns 53 entries and adds SEVEN_* constants alongside the MINDYV1, MINZYV1 and NINO ones,
	/// together with the Conversation.SEVEN prefix.
	/// </summary>
	public static List<string> Part7_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_NORMAL);
		// This method opens with four ".c.i" entries, one more than the three used in Parts 5 and
		// 6, because a SEVEN_* constant is added with "2-4".
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		temp.Add(Conversation.SEVEN + "Welcome back, ladies.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Wait. What?");
		temp.Add(Conversation.SEVEN + "Nino!?");
		temp.Add(".c.i1-3.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Hi.");
		temp.Add(Conversation.SEVEN + "Seriously? When did this happen?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "You were there, you know. You were just sleeping on the\nground.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		// The break falls after "the next thing I", so this single entry has two lines. Text
		// length is not checked anywhere in this class.
		temp.Add(Conversation.SEVEN + "What? I wasn't sleeping! I tripped and the next thing I\nknew I lost conscious. I think I hit my head or something.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.MINZY + "I'm ashamed to know this guy.");
		temp.Add(Conversation.SEVEN + "Well anyways, I'm glad you're safe Nino.");
		temp.Add(".c.i1-3.e" + Conversation.NINO_CRY);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_EMBARASSED);
		temp.Add(Conversation.NONE + "Nino just remembered she only has 24 hours left.");
		temp.Add(Conversation.MINZY + "Way to go, you made her cry.");
		temp.Add(Conversation.SEVEN + "What did I do!?");
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.NINO + "It's not your fault. Don't worry.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.MINDY + "We still need to find a way to get out of this place.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Yeah, we do. I wonder what Cecilia wants from us.");
		temp.Add(Conversation.MINZY + "That reminds me. There were a lot of Cecilias back there...\nHow is that even possible?");
		temp.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
		temp.Add(Conversation.NINO + "It's her master. She can clone her Sakuras.");
		temp.Add(Conversation.MINDY + "A cloning spell?");
		temp.Add(Conversation.NINO + "Yes! I saw it with my own two eyes.");
		temp.Add(Conversation.MINDY + "Why does that remind me of something...");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "(Probably because it's her Sister that's behind all this.)");
		// A ".bChangeBGMEndDemo" entry followed by two QMARK lines, the same three-entry shape as
		// in Part4.
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.MINZY + "Looks like it's time to go.");
		// Three ".c.m2-10.e" entries, this time in the order NINO_HAPPY, MINZYV1_SIGH,
		// MINDYV1_HAPPY — the reverse of Part4's MINDY-first order — before the MINDY text line.
		temp.Add(".c.m2-10.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Let's go, Minzy and Nino!");
		temp.Add(Conversation.SEVEN + "And here I was hoping I had someone to talk with.");
		// SEVEN_CLUELESS appears with ".c.i1-4.e" near the end, after the group of ".c.m2-10.e"
		// entries, and is followed by the closing SEVEN line.
		temp.Add(".c.i1-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Looks like she's not here yet.");

		return temp;
	}

	/// <summary>
	/// Returns 19 entries and uses no ".c.m" entries at all, only ".c.i" ones after ".c.r".
	/// </summary>
	public static List<string> Part8_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINDY + "Nino, are you sure you want to keep coming with us?");
		temp.Add(Conversation.MINDY + "Aren't you bored of casting that spell over and over again?");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "I'm not bored! I'm just happy I could help.");
		temp.Add(Conversation.MINDY + "I'm glad.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		// Text in parentheses is stored exactly as written. The parentheses are ordinary
		// characters in the literal, and no code here treats them differently.
		temp.Add(Conversation.NINO + "(I don't have much time left anyways...)");
		// Three dot-prefixed entries come before the next MINDY text. Their order (NINO, MINZYV1,
		// MINDYV1) is kept exactly as written.
		temp.Add(".c.i2-4.e" + Conversation.NINO_EMBARASSED);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Thank you for your hard work, Nino.");
		temp.Add(Conversation.NINO + "It's no problem!");
		temp.Add(Conversation.MINZY + "Let's head back.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINDY + "Okay.");

		return temp;
	}

	/// <summary>
	/// Returns 61 entries, the only set so far with CECILIA_* and SEVEN_* constants in the same
	/// list after the ".c.m2-10.e" group.
	/// </summary>
	public static List<string> Part9_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		temp.Add(Conversation.SEVEN + "Welcome back, ladies.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		// One \n splits this entry after "she'll be", and "attacking Entrance Four soon." starts
		// its second line.
		temp.Add(Conversation.SEVEN + "Cecilia told me to let you guys know that she'll be\nattacking Entrance Four soon.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Soon!? I hate that word. When is soon? The next attack?\nIn one week? Two weeks!?");
		temp.Add(Conversation.SEVEN + "Beats me. But she did say she'll help us get home if we\ncan defeat her.");
		temp.Add(Conversation.MINZY + "Really?");
		temp.Add(Conversation.MINDY + "But are we strong enough to beat her?");
		temp.Add(Conversation.MINZY + "Of course! But not against like a hundred of her.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "Yeah... I wish we knew more about her.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.NINO + "She is really strong and really fast!");
		temp.Add(Conversation.NINO + "We fought against her, three on one, and lost...");
		temp.Add(Conversation.NINO + "She destroyed Entrance Six and Seven before we even\nhad time to react.");
		temp.Add(Conversation.MINZY + "Seriously!? When we fought her she just walked.");
		temp.Add(Conversation.MINZY + "Wait... was that a clone?");
		temp.Add(Conversation.MINZY + "You can't be serious. We killed a clone!?");
		temp.Add(Conversation.MINDY + "It does make sense now...");
		temp.Add(Conversation.MINZY + "I can't believe we had to use two forbidden spells for a\nstupid clone.");
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		// This is the same three-entry ".c.m2-10.e" group as in Part7, in the same constant order.
		// It is followed by a ".c.m2-2.e" entry for SEVEN_CLUELESS, which sets it apart from
		// Part7.
		temp.Add(".c.m2-10.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.m2-2.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.MINDY + "Let's go, Minzy and Nino!");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		// CECILIA_HAPPY appears twice in a row, first with ".c.i1-11.e" and then with ".c.m2-4.e".
		// Both entries are needed, since each is a separate list item.
		temp.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.SEVEN + "What are you up to this time?");
		temp.Add(Conversation.CECILIA + "Hehe.");
		temp.Add(Conversation.SEVEN + "Why did you decide to release Nino early?");
		temp.Add(Conversation.CECILIA + "We were curious on the power of Abandoned Sakuras.");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(Conversation.CECILIA + "Unfortunately, they are far more powerful than we had\never imagined.");
		temp.Add(Conversation.CECILIA + "We can see this power being abused by nations in the\nnear future.");
		temp.Add(Conversation.CECILIA + "Sakuras with unlimited Energy could be as powerful as\nWinged Sakuras.");
		temp.Add(Conversation.CECILIA + "Nino was able to bypass even a forbidden spell's\nnegative effect.");
		temp.Add(Conversation.CECILIA + "That is widely known impossible. Even Winged Sakuras\ncan't bypass a forbidden spell's negative effect.");
		temp.Add(Conversation.SEVEN + "Man, that sounds really dangerous. It's a good thing this\nisn't public knowledge.");
		temp.Add(Conversation.SEVEN + "Wait. Do you plan to erase my memories? Is that why\nyou're telling me this?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "No. I told you I would answer your questions.");
		temp.Add(Conversation.CECILIA + "(Why Master have decided to entrust you with this\ninformation is beyond my understanding.)");
		temp.Add(Conversation.CECILIA + "(Perhaps Master believes he is our savior.)");
		temp.Add(Conversation.CECILIA + "(Hah. As if.)");
		// ".c.m2-11.e" differs from the ".c.m1-11.e" form used for CECILIA_HAPPY in Part4. The
		// first digit is just part of the literal chosen for this entry.
		temp.Add(".c.m2-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.CECILIA + "Until next time!");
		temp.Add(Conversation.SEVEN + "Hmm...");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
		temp.Add(Conversation.SEVEN + "Hey! She dodged my first question!");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "I guess I'll ask her again next time.");

		return temp;
	}

	/// <summary>
	/// Returns 13 entries, with three text lines in a row that each contain only "...".
	/// </summary>
	public static List<string> Part10_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-4.e" + Conversation.NINO_CLUELESS);
		// Each "..." is a separate entry under a different prefix (MINDY, MINZY, NINO). Merging
		// them would shrink the list from 13 entries to 11.
		temp.Add(Conversation.MINDY + "...");
		temp.Add(Conversation.MINZY + "...");
		temp.Add(Conversation.NINO + "...");
		temp.Add(Conversation.NINO + "Is something wrong?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Oh. No, it's nothing.");
		temp.Add(Conversation.MINDY + "Let's head back.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Okay!");

		return temp;
	}

	/// <summary>
	/// Returns 51 entries. This is the first method in the class to use the Conversation.CINDY
	/// prefix.
	/// </summary>
	public static List<string> Part11_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i1-3.e" + Conversation.NINO_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		// This text entry uses the Conversation.MINZY prefix even though SEVEN_CLUELESS was the
		// constant set two lines above. Each text entry chooses its prefix independently of the
		// dot-prefixed entries before it.
		temp.Add(Conversation.MINZY + "Welcome back, ladies.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i1-3.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.SEVEN + "Hey! That's my line!");
		temp.Add(Conversation.MINZY + "Anything new?");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Nope.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_NORMAL);
		// Three dot-prefixed entries and then ".bChangeBGMEndDemo", so four entries without text
		// in a row before the QMARK lines.
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.MINZY + "Are you kidding me? We just got back.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(Conversation.MINDY + "I think she's doing that five minute thing again.");
		temp.Add(Conversation.MINDY + "Anyways, we should get going.");
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.m2-10.e" + Conversation.NINO_NORMAL);
		temp.Add(".c.m2-2.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.MINZY + "Okay...");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
		// This is the same two-entry CECILIA_HAPPY form as in Part9 (".c.i1-11.e" followed by
		// ".c.m2-4.e").
		temp.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.SEVEN + "You didn't answer my question last time! What are you\nup to? Why are you rushing their training?");
		temp.Add(Conversation.CECILIA + "We're running out of time.");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Out of time?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(Conversation.CECILIA + "(Master, should I tell him?)");
		// Conversation.CINDY is prepended to a parenthesized literal that holds one \n, which
		// gives a two-line entry breaking after "something".
		temp.Add(Conversation.CINDY + "(No. He'll find out soon enough. Tell him something\nelse.)");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_CLUELESS);
		temp.Add(Conversation.CECILIA + "...");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Nino is out of time.");
		// CECILIA_CLUELESS and CECILIA_HAPPY alternate with text lines. Each switch is a separate
		// ".c.i2-4.e" entry, so removing one leaves the previous constant's entry as the nearest
		// one before the text.
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_CLUELESS);
		temp.Add(Conversation.SEVEN + "What does that have to do with anything?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Mindy's Energy and Spritual Energy regeneration.");
		temp.Add(Conversation.SEVEN + "Yeah, I guess that's true. That would be really bad for\nMindy.");
		temp.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Until next time!");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "Man... that answer was shorter than usual. I guess the\nanswer was pretty obvious.");

		return temp;
	}

	/// <summary>
	/// Returns 11 entries: three ".c.i" entries, three text lines, three ".c.m1-11.e" entries and
	/// one closing MINZY line after ".c.r".
	/// </summary>
	public static List<string> Part12_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINDY + "We did it!");
		temp.Add(Conversation.MINZY + "We got a new Spirit!");
		temp.Add(Conversation.NINO + "Yay!");
		// The three ".c.m1-11.e" entries share one prefix and differ only in the constant appended
		// (MINDYV1_HAPPY, MINZYV1_HAPPY, NINO_HAPPY).
		temp.Add(".c.m1-11.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(".c.m1-11.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINZY + "Come on! Let's quickly head back and and get ready\nbefore the next attack!");

		return temp;
	}

	/// <summary>
	/// Returns 12 entries. MINZYV1_NORMAL appears three times: once with "1-2", once with "2-2" and
	/// once with "m1-11".
	/// </summary>
	public static List<string> Part13_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.NINO_NORMAL);
		temp.Add(Conversation.MINZY + "Nino, let's wait outside.");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		// The two ".c.m1-11.e" entries come before the NINO text, so both are already in the list
		// when that line is reached in order.
		temp.Add(".c.m1-11.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.NINO + "Okay!");
		temp.Add(Conversation.MINZY + "Make sure you use the new Spirit or you'll be sorry!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		temp.Add(Conversation.MINDY + "Yeah, yeah...");

		return temp;
	}

	/// <summary>
	/// Returns 31 entries. The opening block has five dot-prefixed entries after ".c.r" instead of
	/// the usual three or four.
	/// </summary>
	public static List<string> Part14_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		// ".c.m1-1.e" follows ".c.i1-1.e" with the same MINDYV1_NORMAL constant. The two entries
		// are kept separate, not combined.
		temp.Add(".c.m1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i1-3.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.MINDY + "I'm ready!");
		// MINDYV1_NORMAL appears again with ".c.i1-1.e". Together with the ".c.m2-10.e" entry four
		// lines below, this constant appears four times in this list.
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.m2-2.e" + Conversation.SEVEN_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Okay. Let's go.");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "What would you like to ask this time?");
		temp.Add(Conversation.SEVEN + "Is there a way to save Nino?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_SAD);
		// The parentheses are literal characters inside the CECILIA text, the same as in the other
		// parenthesized lines, and are stored without processing.
		temp.Add(Conversation.CECILIA + "(Master, I don't know the answer to his question.)");
		temp.Add(Conversation.CINDY + "(There is no way to save an Abandoned Sakura.)");
		temp.Add(Conversation.CECILIA + "No. They are given a lifespan of three days and no more.");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_SAD);
		temp.Add(Conversation.SEVEN + "So there really is no way to save her...");
		temp.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Until next time!");
		temp.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "Looks like I have bad news for Minzy.");

		return temp;
	}

	/// <summary>
	/// Returns 11 entries. Unlike the other openings, ".c.i2-2.e" is used for MINDYV1_SAD and
	/// ".c.i1-1.e" for MINZYV1_SAD.
	/// </summary>
	public static List<string> Part15_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-4.e" + Conversation.NINO_CLUELESS);
		temp.Add(Conversation.MINDY + "Uhm... is something wrong, Minzy?");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "What? No! Nothing's wrong.");
		// ".c.m1-11.e" is paired with MINZYV1_MAD and sits between two MINZY text lines.
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Come on! Let's hurry back.");
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Okay...");

		return temp;
	}

	/// <summary>
	/// Returns 46 entries and opens with only two ".c.i" entries, one for MINZYV1_MAD and one for
	/// SEVEN_CLUELESS, with no MINDYV1 or NINO constant.
	/// </summary>
	public static List<string> Part16_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-3.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Welcome back... Minzy.");
		temp.Add(Conversation.SEVEN + "Where are the others?");
		// A Conversation.NONE text entry appears in the middle of a run of MINZY and SEVEN lines.
		// The prefix decides how each entry is labeled, regardless of the lines around it.
		temp.Add(Conversation.NONE + "Minzy's exhausted. It looked like she ran for her life.");
		temp.Add(Conversation.MINZY + "Don't--");
		temp.Add(Conversation.MINZY + "Don't worry about it! So did you ask Cecilia about Nino?");
		temp.Add(Conversation.SEVEN + "Yeah.");
		temp.Add(Conversation.MINZY + "What did she say!?");
		temp.Add(Conversation.SEVEN + "She said--");
		// Four consecutive SEVEN entries in parentheses, with one SEVEN_SIGH entry placed after
		// the second of them. Reordering them changes which SEVEN_* constant was set most recently
		// before each line.
		temp.Add(Conversation.SEVEN + "(If I say no, she's going to be pissed.)");
		temp.Add(Conversation.SEVEN + "(If I lie and she finds out later, she's going to be even\nmore pissed.)");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "(Man... it looks like she's going to be pissed either way.)");
		temp.Add(Conversation.SEVEN + "(May as well make her feel a little better.)");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		temp.Add(Conversation.SEVEN + "Yes. Nino can be saved.");
		temp.Add(Conversation.SEVEN + "(Felt like I almost died saying that.)");
		temp.Add(Conversation.MINZY + "Really? How!?");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
		temp.Add(Conversation.SEVEN + "(Oh crap. I didn't think this far.)");
		temp.Add(Conversation.MINZY + "How!?");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		temp.Add(Conversation.SEVEN + "Beat Cecilia and she'll tell you!");
		temp.Add(Conversation.MINZY + "What!?");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SMIRK);
		temp.Add(Conversation.NONE + "Seven began to feel confident.");
		// The \n breaks this entry after "how to save", so "Nino after you beat her." forms its
		// second line.
		temp.Add(Conversation.SEVEN + "Yes. Exactly what I just said. She'll tell you how to save\nNino after you beat her.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
		temp.Add(Conversation.SEVEN + "(Seven. You're the freaking MAN!)");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SMIRK);
		temp.Add(".c.i1-3.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "She's the one way ticket to everything isn't she.");
		temp.Add(".c.i1-3.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		// MINZYV1_NORMAL is added again, now with ".c.i2-3.e", directly after ".c.i1-3.e" used the
		// same constant four lines up, with ".bChangeBGMEndDemo" and two QMARK lines between them.
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Aww... we just got back! Minzy, let's go!");
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "Coming!");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "Sometimes I feel like I'm too good for myself.");
		temp.Add(".c.i1-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Looks like she's not here. I wonder if she's attacking\nthem right now?");

		return temp;
	}

	/// <summary>
	/// Returns 25 entries. All dot-prefixed entries here are ".c.i" entries except one ".c.m1-11.e"
	/// entry for NINO_HAPPY.
	/// </summary>
	public static List<string> Part17_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINZY + "Are you thinking what I'm thinking, Mindy?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Yes.");
		temp.Add(Conversation.NINO + "I know what you guys are thinking!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINZY + "You do?");
		temp.Add(Conversation.NINO + "Food!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "No, that's not it.");
		temp.Add(Conversation.MINDY + "We're going to torture Seven.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_CLUELESS);
		temp.Add(Conversation.NINO + "Torture!?");
		temp.Add(Conversation.MINDY + "Well... we're just going to give him a hard time.");
		temp.Add(Conversation.MINDY + "Cecilia is talking to him way too much.");
		temp.Add(Conversation.NINO + "Suspicious...");
		temp.Add(Conversation.MINDY + "Right!");
		// This ".c.m1-11.e" entry comes right before the NINO text, with a ".c.i2-2.e" entry for
		// MINZYV1_SIGH two lines later.
		temp.Add(".c.m1-11.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Let's go and torture him!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "I don't think she gets it.");
		temp.Add(Conversation.MINDY + "Haha.");

		return temp;
	}

	/// <summary>
	/// Returns 89 entries. Its middle section is text only: NONE, CINDY, MINDY, QMARK and MINZY
	/// lines with no dot-prefixed entries between them.
	/// </summary>
	public static List<string> Part18_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i1-3.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_EMBARASSED);
		temp.Add(Conversation.NINO + "Torture time!");
		temp.Add(Conversation.SEVEN + "M-me!?");
		temp.Add(Conversation.NINO + "Yes, you!");
		temp.Add(Conversation.SEVEN + "Why me!?");
		temp.Add(Conversation.NINO + "Suspicious!");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Listen, stupid guy!");
		temp.Add(Conversation.MINZY + "(I wonder if he'll fall for it.)");
		temp.Add(Conversation.MINZY + "Cecilia told us everything!");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Seriously!?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "(I can't believe this is working.)");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Yes!");
		temp.Add(Conversation.SEVEN + "So you guys actually beat Cecilia?");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.NONE + "Mindy, Minzy, and Nino began to look at each other.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Of course. Why else would she tell us everything?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.SEVEN + "So she restored your memories?");
		temp.Add(Conversation.MINZY + "Yes. We remembered everything.");
		temp.Add(Conversation.SEVEN + "I see.");
		temp.Add(Conversation.SEVEN + "I'm surprised you managed to finish your training so\nquickly.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.SEVEN + "Even Cindy and Cecilia took longer than you guys.");
		temp.Add(Conversation.SEVEN + "To even think Mindy actually completed her training\nfaster than her sister! That's amazing.");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		// This NONE entry holds two \n escapes and so spans three lines, breaking after "She" and
		// after "completely".
		temp.Add(Conversation.NONE + "Minzy quickly turned around and looked at Mindy. She\njust remembered Mindy had a sister and had completely\nforgotten about it.");
		temp.Add(Conversation.NONE + "Mindy is deep in thought. It seems like her memories\nare slowly coming back.");
		// "Flashback 01" is plain text after Conversation.NONE. The numbers that follow (01, 03,
		// 05, 10, 12, 14) are literal text in separate entries and are not computed or checked for
		// order.
		temp.Add(Conversation.NONE + "Flashback 01");
		temp.Add(Conversation.CINDY + "Mindy, it's time to train.");
		temp.Add(Conversation.MINDY + "But Cindy, I don't want to train!");
		temp.Add(Conversation.CINDY + "You have to train, Mindy! Dad can't protect you forever,\nyou know.");
		temp.Add(Conversation.MINDY + "I know...");
		temp.Add(Conversation.NONE + "Flashback 03");
		temp.Add(Conversation.CINDY + "I'll always be watching you, Mindy.");
		temp.Add(Conversation.CINDY + "Me and Cecilia will support you until the very end.");
		temp.Add(Conversation.NONE + "Flashback 05");
		temp.Add(Conversation.CINDY + "Don't worry, Mindy. I know you can pass dad's training.");
		temp.Add(Conversation.NONE + "Flashback 10");
		// QMARK text entries are used here between NONE "Flashback" lines. Nothing in this method
		// ties them to the ".bChangeBGMEndDemo" entry further down.
		temp.Add(Conversation.QMARK + "Entrance One has been destroyed!");
		temp.Add(Conversation.QMARK + "Initiating memory deletion.");
		temp.Add(Conversation.QMARK + "Rebooting Entrances--");
		temp.Add(Conversation.NONE + "Flashback 12");
		temp.Add(Conversation.MINZY + "Mindy, don't transform!");
		temp.Add(Conversation.MINDY + "TRANSFORMATION!");
		temp.Add(Conversation.NONE + "Flashback 14");
		temp.Add(Conversation.MINZY + "Why, Mindy? Why didn't you listen to me!?");
		temp.Add(Conversation.QMARK + "Initiating memory deletion.");
		temp.Add(Conversation.NONE + "After countless flashbacks, Mindy's memories has been\nrestored.");
		temp.Add(Conversation.NONE + "Minzy's memories seems to also have been restored.");
		temp.Add(Conversation.SEVEN + "Well, I guess it's time go to home--");
		// This ".bChangeBGMEndDemo" comes after a SEVEN line that ends in "--" and is followed by
		// two QMARK lines, matching the pairing seen in the other methods.
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.SEVEN + "...");
		temp.Add(Conversation.SEVEN + "I thought training was done?");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		temp.Add(Conversation.SEVEN + "Wait. You guys deceived me!?");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "You lied to us! You knew the whole time!");
		temp.Add(Conversation.SEVEN + "I couldn't tell you guys! If I did, they would erase your\nmemories.");
		temp.Add(Conversation.SEVEN + "Oh no... does this mean our memories are going to get\nerased?");
		temp.Add(Conversation.SEVEN + "I screwed up...");
		temp.Add(Conversation.MINDY + "Minzy... Nino...");
		// ".c.m2-10.e" for MINDYV1_NORMAL appears alone before "Let's go.", and the ".c.m2-10.e"
		// entries for NINO_CLUELESS and MINZYV1_SAD follow four lines later.
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Let's go.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(".c.i2-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.MINZY + "...");
		temp.Add(".c.m2-10.e" + Conversation.NINO_CLUELESS);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_SAD);
		// ".c.i1-4.e" with SEVEN_ANGRY comes right before the final SEVEN line, the same placement
		// as in Part7 and Part16.
		temp.Add(".c.i1-4.e" + Conversation.SEVEN_ANGRY);
		temp.Add(Conversation.SEVEN + "I'm such an idiot!");

		return temp;
	}

	/// <summary>
	/// Returns 19 entries, with no ".c.m" and no ".b" entries.
	/// </summary>
	public static List<string> Part19_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINDY + "Okay. Let's let my Sister know I'm ready for the final test.");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(Conversation.MINZY + "Okay!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i2-4.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.MINDY + "Sorry to drag you into this, Nino...");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "It's okay! I'm happy I can help!");
		// The break falls after "but you can", so "count on me!" is the second line of this entry.
		temp.Add(Conversation.NINO + "I-I don't know how much time I have left, but you can\ncount on me!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		// A parenthesized MINDY line placed directly after a ".c.i1-1.e" entry for MINDYV1_SAD.
		temp.Add(Conversation.MINDY + "(I forgot Nino was going to leave us soon...)");
		temp.Add(Conversation.MINZY + "Let's head back.");
		temp.Add(Conversation.MINDY + "Okay.");
		temp.Add(Conversation.NINO + "Let's go!");

		return temp;
	}

	/// <summary>
	/// Returns 62 entries. It contains one ".bChangeBGMEndDemo" and ends with a ".c.m1-11.e" entry
	/// followed by one CECILIA line.
	/// </summary>
	public static List<string> Part20_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.MINDY + "Cecilia...");
		temp.Add(Conversation.CECILIA + "I see your memories have been restored.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "You better not erase them again!");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		// The \n here splits a short sentence so that "anymore." stands alone on the second line
		// of the entry.
		temp.Add(Conversation.CECILIA + "We have no intentions of erasing your memories\nanymore.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.CECILIA + "Actually, it's impossible to erase your memories now.");
		temp.Add(Conversation.MINDY + "How come?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "You guys are immuned.");
		temp.Add(Conversation.MINDY + "Is that even possible?");
		temp.Add(Conversation.CECILIA + "Yes. Let me show you.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		// Two QMARK lines with two dot-prefixed entries before each of them. The "Initiating" and
		// "denied" texts are literal content, and nothing in the code branches on them.
		temp.Add(Conversation.QMARK + "Initiating memory deletion.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.QMARK + "Memory deletion denied.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Does that mean our training is done?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "There's no reason to defend the Entrances anymore.");
		temp.Add(Conversation.CECILIA + "True. You could let the Entrances get destroyed and\nnothing would happen to you guys.");
		temp.Add(Conversation.CECILIA + "However, we won't give you guys the key.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Why! We're already done training!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(Conversation.MINDY + "No, Minzy. We're not.");
		temp.Add(Conversation.MINZY + "We're not?");
		temp.Add(Conversation.MINDY + "Not until we beat Cecilia.");
		temp.Add(Conversation.CECILIA + "That's correct. We will launch four more attacks.");
		temp.Add(Conversation.CECILIA + "If you successfully defend all four attacks, you can take\nthe final test.");
		temp.Add(Conversation.CECILIA + "Are you ready?");
		temp.Add(Conversation.MINDY + "Wait. Can I talk with Cindy?");
		// CECILIA_WORRY is set and then replaced by CECILIA_HAPPY three entries later, with
		// CECILIA and CINDY parenthesized lines between the two.
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(Conversation.CECILIA + "(Master, your sister wants to talk with you.)");
		temp.Add(Conversation.CINDY + "(She knows the answer to that question.)");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "My master said you know the answer to that question.");
		temp.Add(Conversation.MINDY + "That's right... only after my training is done.");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Minzy.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(Conversation.MINDY + "Nino.");
		temp.Add(Conversation.MINDY + "Will you guys help me pass the final test?");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "You don't have to ask. You know I'll always be by your\nside.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Of course! Mindy is my friend!");
		temp.Add(Conversation.MINDY + "Thank you, guys.");
		temp.Add(Conversation.MINDY + "Cecilia. I'm ready.");
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "See you soon! Until next time!");

		return temp;
	}

	/// <summary>
	/// Returns 19 entries. It uses only ".c.i" entries after ".c.r", with MINZYV1_SIGH appearing
	/// twice, under "2-2" and then "1-2".
	/// </summary>
	public static List<string> Part21_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINDY + "One down, three more attacks to go!");
		temp.Add(Conversation.NINO + "Yay!");
		temp.Add(Conversation.MINZY + "Now you're being like Seven.");
		// The "Blah, blah, blah." is part of the literal, and the line is a MINZY entry like the
		// others.
		temp.Add(Conversation.MINZY + "Welcome back ladies. Blah, blah, blah.");
		temp.Add(Conversation.MINDY + "Haha. We should check up on him.");
		temp.Add(Conversation.MINZY + "Yeah, I guess.");
		temp.Add(Conversation.NINO + "Are we going to torture him again?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINDY + "No, we're not going to torture him.");
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.NINO + "Aww...");
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Let's head back!");

		return temp;
	}

	/// <summary>
	/// Returns 25 entries. Its ".bChangeBGMEndDemo" sits after a SEVEN line and before the QMARK
	/// pair.
	/// </summary>
	public static List<string> Part22_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(".c.i1-3.e" + Conversation.NINO_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "Welcome back, ladies.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(Conversation.MINDY + "Sorry about earlier, Seven.");
		temp.Add(Conversation.SEVEN + "Oh, don't mention it. It worked out in the end, right?");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Yeah, it did!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINZY + "Anything new?");
		temp.Add(Conversation.SEVEN + "Nope. She's not going to visit anymore.");
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.MINZY + "I swear that wasn't even five minutes.");
		// The ".c.m2-10.e" group lists MINDYV1, MINZYV1 and NINO in that order, the same order as
		// Part4.
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.NINO_NORMAL);
		temp.Add(Conversation.MINDY + "Faster the better! Let's go!");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "Back to being bored.");

		return temp;
	}

	/// <summary>
	/// Returns 16 entries. Its ".bChangeBGMEndDemo" comes right after the three opening ".c.i"
	/// entries, before any text.
	/// </summary>
	public static List<string> Part23_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i2-4.e" + Conversation.NINO_MAD);
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.MINZY + "Seriously!? That wasn't even a one minute break!");
		// Three dot-prefixed entries (NINO_EMBARASSED, MINDYV1_HAPPY, MINZYV1_NORMAL) come before
		// the first MINDY line following the QMARK pair.
		temp.Add(".c.i2-4.e" + Conversation.NINO_EMBARASSED);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "I'm glad we have Nino on our side.");
		temp.Add(Conversation.MINDY + "We'd be out of Energy by now if she wasn't here...");
		temp.Add(Conversation.MINDY + "Thank you so much, Nino!");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.NINO + "I-It's no problem! I'll do my best!");

		return temp;
	}

	/// <summary>
	/// Returns 21 entries and uses only SEVEN_* and CECILIA_* constants, with SEVEN_CLUELESS set
	/// twice through the same ".c.i1-1.e" prefix.
	/// </summary>
	public static List<string> Part24_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.SEVEN + "What brings you here? I thought you weren't going to\ncome here anymore.");
		temp.Add(Conversation.CECILIA + "Hehe.");
		temp.Add(".c.i1-1.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.SEVEN + "You think Mindy will pass?");
		temp.Add(Conversation.CECILIA + "Maybe.");
		temp.Add(Conversation.SEVEN + "Maybe!?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		// The \n breaks this entry after "contract", so "with Nino." is its second line.
		temp.Add(Conversation.CECILIA + "We don't exactly know when Nina broke her contract\nwith Nino.");
		temp.Add(Conversation.CECILIA + "It's possible Nino might die right before Mindy takes the\nfinal test.");
		temp.Add(Conversation.CECILIA + "If she does die, there's no chance of Mindy passing the\ntest.");
		temp.Add(Conversation.SEVEN + "I see...");
		temp.Add(Conversation.SEVEN + "What happens if Mindy fails the final test?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_SAD);
		temp.Add(Conversation.CECILIA + "...");
		temp.Add(Conversation.CECILIA + "Unfortunately, I can't answer that question.");
		// ".c.m1-11.e" with CECILIA_HAPPY comes just before the CECILIA closing line, and a lone
		// SEVEN "..." entry ends the list.
		temp.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Until next time!");
		temp.Add(Conversation.SEVEN + "...");

		return temp;
	}

	/// <summary>
	/// Returns 10 entries, the shortest list in the class: ".c.r", three ".c.i" entries,
	/// ".bChangeBGMEndDemo", two QMARK lines and three text lines.
	/// </summary>
	public static List<string> Part25_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i2-4.e" + Conversation.NINO_MAD);
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.MINDY + "Keep it up, guys! This is the last attack!");
		temp.Add(Conversation.MINZY + "Okay! Let's do this!");
		temp.Add(Conversation.NINO + "Yay! Let's go!");

		return temp;
	}

	/// <summary>
	/// Returns 19 entries. Like Part24, it pairs SEVEN_* constants under ".c.i1-1.e" with CECILIA_*
	/// constants under ".c.i2-4.e".
	/// </summary>
	public static List<string> Part26_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.SEVEN + "So this is the final attack before the test.");
		temp.Add(Conversation.CECILIA + "Yes, it is.");
		temp.Add(Conversation.SEVEN + "Are they fighting you next?");
		temp.Add(Conversation.CECILIA + "Kind of.");
		temp.Add(".c.i1-1.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "I don't like the sound of that.");
		// CECILIA_WORRY and SEVEN_CLUELESS are added back to back before "The question is...", so
		// both changes come before that text.
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(".c.i1-1.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.CECILIA + "The question is...");
		temp.Add(Conversation.SEVEN + "Is if Nino's going to die.");
		temp.Add(Conversation.CECILIA + "Yes.");
		temp.Add(Conversation.CECILIA + "I have to get ready.");
		temp.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Until next time!");
		temp.Add(".c.i1-1.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "I hope everything goes well.");

		return temp;
	}

	/// <summary>
	/// Returns 16 entries. NINO constants use ".c.i2-4.e" at first and switch to ".c.i1-4.e" after
	/// the two ".c.m1-11.e" entries.
	/// </summary>
	public static List<string> Part27_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(".c.i2-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.MINDY + "We did it, guys!");
		temp.Add(Conversation.MINZY + "Finally!");
		temp.Add(Conversation.NINO + "Yay!");
		temp.Add(Conversation.MINDY + "Let's head back and get ready for the final test.");
		temp.Add(".c.m1-11.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(".c.i2-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.NINO + "...");
		// The same NINO_SAD constant is added again with ".c.i1-4.e" right after its ".c.i2-4.e"
		// entry two lines earlier. Only the NINO "..." text sits between them.
		temp.Add(".c.i1-4.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINDY + "Hey! Nino! Are you coming?");
		temp.Add(".c.i1-4.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Coming!");

		return temp;
	}

	/// <summary>
	/// Returns 38 entries, built from the MINDYV1, MINZYV1, NINO and SEVEN constants, and includes
	/// one ".bChangeBGMEndDemo".
	/// </summary>
	public static List<string> Part28_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SMIRK);
		temp.Add(Conversation.SEVEN + "Congratulations, ladies.");
		temp.Add(Conversation.SEVEN + "The final test should start in a minute.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Thanks!");
		temp.Add(Conversation.MINDY + "I better get prepared!");
		temp.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		// This text entry uses the Conversation.MINDY prefix, the same as the entries just before
		// and after it.
		temp.Add(Conversation.MINDY + "Want me to come with you?");
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "No, I'll be fine.");
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		// One \n breaks this NONE entry after "She seems to", and "be hiding the fact she's in
		// pain." starts the second line.
		temp.Add(Conversation.NONE + "Seven noticed Nino looked kind of down. She seems to\nbe hiding the fact she's in pain.");
		temp.Add(Conversation.SEVEN + "Are you okay, Nino?");
		temp.Add(Conversation.NINO + "...");
		temp.Add(Conversation.SEVEN + "Nino?");
		temp.Add(".c.i1-3.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Oh, sorry. Yeah, I'm okay!");
		temp.Add(Conversation.NINO + "I'm just a little tired.");
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		// "twenty" is written out in the literal, and no number in this class is calculated from
		// another.
		temp.Add(Conversation.MINZY + "I don't blame you. We've been at this for over twenty\nhours.");
		temp.Add(Conversation.NINO + "Yeah...");
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Alert! Alert!");
		temp.Add(Conversation.QMARK + "Entrance Four is under attack!");
		temp.Add(Conversation.MINZY + "Well, this is it.");
		temp.Add(".c.m2-10.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.m2-10.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINZY + "Let's go, Nino.");
		temp.Add(Conversation.NINO + "Okay.");
		temp.Add(Conversation.MINZY + "Mindy, it's time to go! We'll wait for you at Entrance\nFour!");
		temp.Add(Conversation.MINDY + "Okay!");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "She is definitely not okay...");

		return temp;
	}

	/// <summary>
	/// Returns 28 entries. MINDYV1_CRY and MINZYV1_CRY are used only in this method.
	/// </summary>
	public static List<string> Part29_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-2.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.MINDY + "Nino! How much time do you have left!?");
		temp.Add(Conversation.NINO + "Around fifteen minutes...");
		// The CRY constants follow the SAD ones for the same two MV1 constants under the same
		// prefixes ("1-1" for MINDYV1 and "2-3" for MINZYV1).
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_CRY);
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_CRY);
		temp.Add(Conversation.MINDY + "Nino...");
		temp.Add(Conversation.NONE + "Mindy and Minzy hugs Nino.");
		temp.Add(Conversation.MINDY + "Thank you for everything, Nino!");
		temp.Add(Conversation.MINZY + "We couldn't have done it without you!");
		temp.Add(Conversation.NONE + "Nino's tears began to flow down her cheeks.");
		temp.Add(Conversation.NINO + "Mindy! Minzy! I'll miss you guys!");
		temp.Add(Conversation.MINDY + "I'll miss you too, Nino!");
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.NONE + "Minzy wipes her tears.");
		temp.Add(Conversation.MINZY + "Come on! We can't let her die in this stupid place!");
		temp.Add(Conversation.MINZY + "Nino, come with us to Hysteria! Even if it's just for a few\nminutes!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_CRY);
		temp.Add(".c.i1-2.e" + Conversation.NINO_CRY);
		// The literal is stored with the Conversation.MINZY prefix, exactly as written.
		temp.Add(Conversation.MINZY + "Minzy grabs Nino's left hand with her right hand.");
		temp.Add(Conversation.MINZY + "You said you hated this place right? Come on! Let's go!");
		temp.Add(".c.i1-2.e" + Conversation.NINO_CRY);
		// Three ".c.m1-11.e" entries, one each for MINDYV1_CRY, MINZYV1_MAD and NINO_CRY, precede
		// the final NINO line.
		temp.Add(".c.m1-11.e" + Conversation.MINDYV1_CRY);
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.m1-11.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.NINO + "Okay...");

		return temp;
	}

	/// <summary>
	/// Returns 18 entries, with CECILIA_* as the only constants under the "2-4" and "1-4" prefixes.
	/// </summary>
	public static List<string> Part30_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "Congratulations on passing the final test!");
		temp.Add(Conversation.MINZY + "Cecilia!? You're still alive!?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(Conversation.CECILIA + "You really thought that was me?");
		temp.Add(Conversation.MINZY + "Gaah! Whatever! Where's the key?");
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CECILIA + "It's with Cindy and Seven. They're in the hallway.");
		// Three ".c.m1-11.e" entries in MINDYV1, MINZYV1, NINO order are added before "Let's go!".
		temp.Add(".c.m1-11.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.m1-11.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINZY + "Let's go!");
		// ".c.i1-4.e" with CECILIA_WORRY comes after the other three constants' ".c.m" entries and
		// before the last CECILIA line.
		temp.Add(".c.i1-4.e" + Conversation.CECILIA_WORRY);
		temp.Add(Conversation.CECILIA + "Why are they in such a hurry?");

		return temp;
	}

	/// <summary>
	/// Returns 121 entries, the longest list in the class, and uses CINDY and CECILIA text prefixes
	/// alongside the MINDY, MINZY, NINO and SEVEN ones.
	/// </summary>
	public static List<string> Part31_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		// MINDYV1_SAD is put under "1-2" and MINZYV1_MAD under "1-1", the reverse of the slot
		// numbers most other methods give these two constants.
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SMIRK);
		temp.Add(Conversation.SEVEN + "Congratulations on passing the final test!");
		temp.Add(Conversation.MINZY + "Where's the key!?");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.NONE + "Seven slightly raised his right arm.");
		temp.Add(Conversation.SEVEN + "Right here.");
		temp.Add(Conversation.MINZY + "Give me that!");
		temp.Add(Conversation.NONE + "Minzy quickly grabbed the key with her right hand.");
		temp.Add(Conversation.SEVEN + "Okay...");
		// Three ".c.i2-" entries (MINZYV1_MAD "2-1", MINDYV1_SAD "2-2", NINO_SAD "2-3") come
		// before two NONE lines.
		temp.Add(".c.i2-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i2-3.e" + Conversation.NINO_SAD);
		// Both of these NONE entries break once, after "door handle and" and after "as the"
		// respectively.
		temp.Add(Conversation.NONE + "Minzy quickly inserted the key into the door handle and\nopened the door.");
		temp.Add(Conversation.NONE + "She raised her left arm and covered her eyes as the\nbright sunlight shined through the doorway.");
		temp.Add(Conversation.CINDY + "Why are you guys in such a hurry?");
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINZY + "Who was that?");
		temp.Add(Conversation.MINDY + "Cindy? Is that you? Where are you?");
		temp.Add(Conversation.CINDY + "I'm beside Cecilia.");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i2-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-3.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.MINDY + "Huh? I don't see you.");
		// This CINDY entry starts with literal asterisks and one \n. The asterisks are ordinary
		// characters, and nothing in this class treats them specially.
		temp.Add(Conversation.CINDY + "*Sigh* I'm in charge of your training, dummy. No one\ncan see me while I'm in this building.");
		temp.Add(Conversation.CINDY + "Anyways, why the rush? Why don't we celebrate your\naccomplishment?");
		temp.Add(Conversation.MINDY + "Nino's dying! She has like 5 minutes left!");
		temp.Add(Conversation.MINDY + "We don't want her to die here!");
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i1-3.e" + Conversation.NINO_SAD);
		temp.Add(Conversation.SEVEN + "Can't Nino just form a new contract?");
		temp.Add(Conversation.NONE + "The room suddenly went quiet.");
		temp.Add(Conversation.CINDY + "...");
		temp.Add(Conversation.CINDY + "Sure, Seven. You can try forming a contract with her.\nMaybe it'll work.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_EMBARASSED);
		temp.Add(Conversation.SEVEN + "Me!?");
		temp.Add(Conversation.CINDY + "Your the one who suggested it.");
		temp.Add(Conversation.CINDY + "You've always wanted a female Sakura, so here's your\nchance.");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.SEVEN + "Man... it's so obvious you're joking around, Cindy.");
		// The "~" at the end is part of the literal and is stored unchanged. The same is true for
		// "Times ticking!~" five lines below.
		temp.Add(Conversation.CINDY + "You never know unless you try!~");
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_EMBARASSED);
		temp.Add(".c.i1-3.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.NONE + "Seven took a quick glance at Nino. His heart began to\nbeat faster.");
		temp.Add(Conversation.SEVEN + "Uhm...");
		temp.Add(Conversation.CINDY + "Times ticking!~");
		temp.Add(Conversation.NONE + "Seven took a few steps forward.");
		temp.Add(Conversation.SEVEN + "Do you... want to try forming a contract with me, Nino?");
		temp.Add(".c.i1-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(Conversation.NINO + "Uhm...");
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_MAD);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_SIGH);
		temp.Add(Conversation.NINO + "I-I guess?");
		temp.Add(Conversation.CINDY + "Seriously!?");
		temp.Add(Conversation.MINDY + "Seriously!?");
		temp.Add(Conversation.MINZY + "You got to be kidding me.");
		temp.Add(Conversation.CECILIA + "Interesting...");
		temp.Add(Conversation.NONE + "Seven ignored them and continued to walk towards Nino.");
		temp.Add(".c.i1-3.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.NONE + "Nino's face began to blush as she stood still.");
		temp.Add(Conversation.NONE + "Seven closed his eyes and began move his lips towards\nNino's lips.");
		temp.Add(Conversation.NONE + "Nino closed her eyes.");
		// Four separate NONE entries hold "10", "7", "4" and "2". The numbers are literal text in
		// each entry and do not come from a counter or loop.
		temp.Add(Conversation.NONE + "Their lips were 10 centimeters apart...");
		temp.Add(Conversation.NONE + "7 centimeters...");
		temp.Add(Conversation.NONE + "4 centimeters...");
		temp.Add(Conversation.NONE + "2 centimeters...");
		// NINO_MAD and SEVEN_ANGRY are added together right before the NONE line that follows
		// them.
		temp.Add(".c.i1-3.e" + Conversation.NINO_MAD);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		temp.Add(Conversation.NONE + "Nino stepped backwards and punched Seven in the face\nwith her right hand.");
		temp.Add(".c.i1-3.e" + Conversation.NINO_POUT);
		temp.Add(Conversation.NINO + "N-no! I rather die than be your Sakura!");
		temp.Add(Conversation.SEVEN + "W-what was that for!?");
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(Conversation.MINZY + "Ouch...");
		temp.Add(Conversation.MINDY + "Ow...");
		temp.Add(Conversation.CECILIA + "Wow.");
		temp.Add(Conversation.CINDY + "HAHAHAHA. That was hilarious.");
		temp.Add(Conversation.CINDY + "I'm so sorry, Seven. I can't help it.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
		temp.Add(Conversation.NONE + "Mindy tapped Nino on her right shoulder with her\nright index finger.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_EMBARASSED);
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_EMBARASSED);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.MINDY + "Be my Sakura.");
		temp.Add(Conversation.NINO + "M-me!? Can I?");
		temp.Add(Conversation.MINDY + "We wouldn't have passed the test without you.");
		temp.Add(Conversation.MINDY + "You're my friend, Nino. I trust you with my life.");
		temp.Add(Conversation.MINDY + "And so does Minzy.");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		temp.Add(Conversation.MINZY + "Hey!");
		temp.Add(".c.i2-2.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.MINDY + "Is that okay, Minzy?");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_EMBARASSED);
		temp.Add(Conversation.MINZY + "W-well... I guess.");
		temp.Add(".c.i1-1.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.MINDYV1_EMBARASSED);
		temp.Add(Conversation.MINDY + "Nino, will you be my second Sakura?");
		temp.Add(".c.i2-3.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.NINO + "Will you ever abandon me?");
		temp.Add(Conversation.MINDY + "I will never abandon a friend.");
		temp.Add(Conversation.NINO + "Promise?");
		temp.Add(Conversation.MINDY + "I promise.");
		temp.Add(".c.i2-3.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.NINO + "I'll be yours if you're willing to have me.");
		// Two ".c.m2-10.e" entries (MINDYV1_EMBARASSED, NINO_EMBARASSED) are followed by a NONE
		// line that breaks after "ran outside the".
		temp.Add(".c.m2-10.e" + Conversation.MINDYV1_EMBARASSED);
		temp.Add(".c.m2-10.e" + Conversation.NINO_EMBARASSED);
		temp.Add(Conversation.NONE + "Mindy grabbed Nino's right arm and ran outside the\ndoor.");
		temp.Add(".c.i2-1.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(Conversation.MINDY + "Close your eyes, Nino!");
		temp.Add(Conversation.NONE + "Nino closed her eyes.");
		// Three CINDY lines in a row. The third ends in "--" and is followed by the NONE entry
		// that ends the list.
		temp.Add(Conversation.CINDY + "Mindy, I was kidding. It's impossible for an Abandoned\nSakura to form another contract.");
		temp.Add(Conversation.CINDY + "The nation leaders had tried that before.");
		temp.Add(Conversation.CINDY + "They wanted to abuse their powers and--");
		temp.Add(Conversation.NONE + "Mindy ignored her sister and quickly placed her lips\nonto Nino's lips.");

		return temp;
	}

	/// <summary>
	/// Returns 62 entries. The opening uses four ".c.i" entries, with NINO under "2-2" and MINZYV1
	/// under "2-3".
	/// </summary>
	public static List<string> Part32_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
		temp.Add(".c.i2-2.e" + Conversation.NINO_EMBARASSED);
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		temp.Add(Conversation.CINDY + "...");
		temp.Add(Conversation.CINDY + "I told you--");
		temp.Add(".c.i2-2.e" + Conversation.NINO_NORMAL);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		// The number 8 and "twelve" are literal text in NINO entries, and no field or counter here
		// holds them.
		temp.Add(Conversation.NINO + "I am Sakura Number 8, one of the twelve Nation Healers.");
		temp.Add(Conversation.NINO + "I specialize in Support Magic.");
		temp.Add(Conversation.NINO + "My given name is Nino, given by my previous master,\nNina Aletheia.");
		temp.Add(Conversation.NINO + "What is my name?");
		temp.Add(Conversation.MINDY + "Nino.");
		temp.Add(Conversation.NINO + "I shall be known as Nino.");
		temp.Add(Conversation.NINO + "I shall seal this contract and grant my new master,\nMindy Akumori, all my powers.");
		// Both NONE entries here contain two \n escapes and therefore span three lines each.
		temp.Add(Conversation.NONE + "Mindy's body began to regenerate Energy and Spiritual\nEnergy two times faster. Nino's power removed the\ntwo forbidden spells' negative effects.");
		temp.Add(Conversation.NONE + "A new contract has been formed between Mindy\nAkumori, Sakura Number Negative 3 (Minzy), and Sakura\nNumber 8 (Nino).");
		temp.Add(Conversation.CINDY + "But that's impossible!");
		temp.Add(".c.i2-2.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Master!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
		temp.Add(Conversation.NONE + "Nino hugs Mindy.");
		temp.Add(Conversation.MINDY + "Nino!");
		temp.Add(Conversation.MINDY + "Welcome to our family.");
		temp.Add(".c.i1-2.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NINO + "Minzy!");
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_EMBARASSED);
		temp.Add(Conversation.NONE + "Nino hugs Minzy.");
		temp.Add(Conversation.MINZY + "Eeh!? Uhmm... welcome to our family, Nino!");
		temp.Add(".c.i1-2.e" + Conversation.NINO_HAPPY);
		temp.Add(Conversation.NONE + "Mindy hugs the both of them.");
		temp.Add(".c.i2-2.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(Conversation.CINDY + "What? B-but that shouldn't be possible!");
		temp.Add(Conversation.CINDY + "Wait. Could it be because Mindy's a Winged Contractor?");
		temp.Add(Conversation.CINDY + "Are Winged Contractors gifted with the ability to form\ncontracts with Abandoned Sakuras?");
		// Two CINDY lines come before NINO_CRY is set under ".c.i2-2.e". NINO_HAPPY then replaces
		// it at the same prefix one text line later.
		temp.Add(Conversation.CINDY + "Mindy! Break your contract with Nino!");
		temp.Add(Conversation.CINDY + "Let me try!");
		temp.Add(".c.i2-2.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.NINO + "M-master?");
		temp.Add(".c.i2-2.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.MINDY + "No way! I'll never break my contract with Nino or Minzy!");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(Conversation.NINO + "M-Master!");
		temp.Add(Conversation.CINDY + "I'm dying to know!");
		temp.Add(Conversation.CINDY + "Cecilia, find me an Abandoned Sakura!");
		// ".c.i1-4.e" with CECILIA_SAD is the only CECILIA constant in this method that does not
		// use "2-4".
		temp.Add(".c.i1-4.e" + Conversation.CECILIA_SAD);
		temp.Add(Conversation.CECILIA + "B-but that's impossible!");
		temp.Add(Conversation.NONE + "Cindy gave up.");
		temp.Add(Conversation.CINDY + "Fine. Whatever!");
		temp.Add(Conversation.CINDY + "Listen up, Mindy!");
		// The \n breaks this CINDY entry after "from", so "scratch again." is its second line.
		temp.Add(Conversation.CINDY + "Now that you have two Sakuras, you're training from\nscratch again.");
		temp.Add(Conversation.CINDY + "You'll die if either Nino or Minzy dies.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		temp.Add(Conversation.MINDY + "W-what!? No way!");
		temp.Add(Conversation.CINDY + "Come back in here!");
		temp.Add(Conversation.MINDY + "No!");
		temp.Add(Conversation.CINDY + "Ah, whatever. I give up.");
		temp.Add(Conversation.CINDY + "Congratulations, Mindy!");

		return temp;
	}

	/// <summary>
	/// Returns 36 entries. It has two groups of four ".c.i" entries, one before and one after the
	/// ".bChangeBGMEndDemo" and QMARK lines.
	/// </summary>
	public static List<string> Part33_ChapterFour() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		temp.Add(".c.i2-1.e" + Conversation.MINDYV1_HAPPY);
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_HAPPY);
		temp.Add(".c.i2-2.e" + Conversation.NINO_HAPPY);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		temp.Add(Conversation.MINDY + "Thanks, Cindy!");
		temp.Add(Conversation.MINZY + "We're finally home!");
		temp.Add(Conversation.SEVEN + "My face still hurts.");
		// This ".bChangeBGMEndDemo" comes after a SEVEN line and, as elsewhere, directly before a
		// QMARK entry.
		temp.Add(".bChangeBGMEndDemo");
		temp.Add(Conversation.QMARK + "Defensive parameters are now online.");
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		temp.Add(".c.i2-3.e" + Conversation.MINZYV1_NORMAL);
		temp.Add(".c.i1-2.e" + Conversation.NINO_CLUELESS);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		temp.Add(Conversation.MINDY + "Defensive parameters?");
		temp.Add(Conversation.CINDY + "A barrier has been set up?");
		temp.Add(Conversation.QMARK + "Attention citizens of Hysteria, this is a code red alert.");
		temp.Add(Conversation.QMARK + "I repeat, this is a code red alert.");
		temp.Add(Conversation.QMARK + "Please immediately evacuate and find shelter\nunderground.");
		temp.Add(Conversation.QMARK + "I repeat--");
		// The second block of four ".c.i" entries switches all four constants to *_SAD before the
		// next CINDY line.
		temp.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		temp.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		temp.Add(".c.i2-3.e" + Conversation.NINO_SAD);
		temp.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
		temp.Add(Conversation.CINDY + "Code red!? Hysteria is under attack?");
		temp.Add(Conversation.QMARK + "We are being attacked by six confirmed nations.");
		temp.Add(Conversation.QMARK + "I repeat, we are--");
		temp.Add(Conversation.CINDY + "SIX!? That's half the nations!");
		temp.Add(Conversation.CINDY + "How is it even possible for them to get this far in\nwithout us noticing?");
		temp.Add(".c.i2-3.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.NINO + "W-well...");
		// Both QMARK entries here hold one \n, and the break falls in a different place in each
		// ("the" and "hostile").
		temp.Add(Conversation.QMARK + "Attention citizens of Hysteria, we have confirmed the\npresence of six hostile nation leaders.");
		temp.Add(Conversation.QMARK + "I repeat, we have confirmed the presence of six hostile\nnation leaders.");
		temp.Add(Conversation.QMARK + "Our enemies are Annie Excalibur, leader of the Excalibur\nnation.");
		temp.Add(Conversation.QMARK + "Nina Aletheia, leader of the Aletheia nation.");
		temp.Add(Conversation.CINDY + "The Princess!?");

		return temp;
	}

	/// <summary>
	/// Returns 15 entries. This is the only method that uses the MINDYV2_MAD and MINZYV2_MAD
	/// constants; every other method uses the MV1 forms.
	/// </summary>
	public static List<string> NinoCeciliaFight() {
		List<string> temp = new List<string>();

		temp.Add(".c.r");
		// MINDYV2_MAD and MINZYV2_MAD are added under ".c.i2-3.e" and ".c.i2-4.e", and NINO_CRY
		// under ".c.i1-1.e".
		temp.Add(".c.i2-3.e" + Conversation.MINDYV2_MAD);
		temp.Add(".c.i2-4.e" + Conversation.MINZYV2_MAD);
		temp.Add(".c.i1-1.e" + Conversation.NINO_CRY);
		temp.Add(Conversation.MINDY + "Nino! What's wrong!?");
		temp.Add(Conversation.NINO + "It's nothing!");
		temp.Add(Conversation.MINZY + "Don't be stupid. Of course something is wrong! You're\ncrying!");
		temp.Add(Conversation.NINO + "I... I just don't have a lot of time left.");
		temp.Add(Conversation.NINO + "I might die before this battle is over.");
		temp.Add(Conversation.MINDY + "No! Don't say that!");
		// MINZYV2_MAD moves to ".c.i1-4.e" and MINDYV2_MAD to ".c.i1-3.e" two lines later, each
		// placed before the text line that follows it.
		temp.Add(".c.i1-4.e" + Conversation.MINZYV2_MAD);
		temp.Add(Conversation.MINZY + "There's nothing we can do! Let's just hurry and end\nthis!");
		temp.Add(".c.i1-3.e" + Conversation.MINDYV2_MAD);
		temp.Add(Conversation.MINDY + "Nino! Wait for us! We'll end this soon!");
		// The list ends with a second MINDY line and has no closing dot-prefixed entry.
		temp.Add(Conversation.MINDY + "We won't let you die here. Not in this place.");

		return temp;
	}
}
