/*
 * Builds the chapter-two dialogue as ordered lists of strings, one parameterless static method per
 * scene, each creating, filling and returning its own List<string>. Every list starts with the
 * entry ".c.r" and then mixes two kinds of entries: command entries and speech entries. A command
 * entry is a fixed ".c." prefix with i or m, two hyphen-joined numbers and ".e", followed by a
 * Conversation value. A speech entry is a Conversation speaker value followed directly by the
 * text. The methods share no state and never call one another, so scenes can be requested in any
 * order and any number of times; only the order of Add calls inside a method matters, and List<T>
 * keeps it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Being static, the class has no instances and declares no fields, so nothing here can carry data
/// from one scene request to the next. Each call rebuilds its list from literals, giving equal
/// contents but a distinct list object every time.
/// </summary>
public static class ChapterTwoScripts{
	/// <summary>
	/// Sets up two command entries, code 1-1 with a MINDYV1 value and code 2-4 with a MINZYV1
	/// value, then reissues those same codes whenever the value changes. Traced through the method,
	/// code 2-4 goes SLEEPY, NORMAL, SAD, NORMAL, HAPPY and code 1-1 goes SLEEPY, NORMAL, HAPPY.
	/// Each reissue keeps the code and swaps only the value.
	/// </summary>
	public static List<string> Part1_ChapterTwo(){
		// The list is created inside the method and handed to the caller, who then owns it. Adding
		// to or clearing the returned list cannot affect what the next call returns, because that
		// call builds a new one.
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		// The prefix text is fixed and only the appended value varies. In this class the first
		// number after i or m is only ever 1 or 2, and the second is only 1, 2, 3, 4, 10 or 11.
		// ".e" always sits between the numbers and the value, so a new entry should keep that
		// exact spelling to match its siblings.
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SLEEPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SLEEPY);
		// Speech entries are the speaker value with the text appended directly, and this code adds
		// no separator, so whatever divides speaker from text has to come from the value itself.
		// NONE is the speaker used for narration such as this time note. If a speaker value were
		// null, C# string concatenation would treat it as empty and the entry would be the bare
		// text.
		talk.Add (Conversation.NONE+"The next morning.");
		talk.Add (Conversation.MINDY+"Who was that girl...");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINZY+"What's wrong, Mindy?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINDY+"O-Oh. It's nothing. I had a dream about a girl with wings.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.MINDY+"Anyways, what should we do today?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINZY+"Let's train! We can go to Entrance Two.");
		talk.Add (Conversation.MINDY+"But shouldn't we find a way to go home?");
		talk.Add (Conversation.MINZY+"Seven and the other's are working on it.");
		talk.Add (Conversation.MINZY+"We should get stronger in case anything happens.");
		// Two command entries in a row: both changes sit in the list ahead of the next speech
		// entry, so the scene's last line follows the HAPPY values for both 1-1 and 2-4.
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Right! Let's go get stronger so we can protect everyone!");
		return talk;
	}

	/// <summary>
	/// Opens with 1-1 set to MINDYV1_CRY and 2-4 set to MINZYV1_SAD. Afterwards only the 2-4 entry
	/// is reissued, moving MINZYV1 from SAD to MAD to SIGH, while the MINDYV1 value stays CRY for
	/// the whole scene.
	/// </summary>
	public static List<string> Part2_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_CRY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINDY+"Minzy, why can't I remember my sister!?");
		// The \n is part of the stored string, so the break sits at a fixed character position.
		// Rewording the text means moving the escape by hand, since nothing here rewraps lines.
		talk.Add (Conversation.MINDY+"Is something wrong with me!? What's happening to\nmy memories!?");
		talk.Add (Conversation.MINDY+"Is it because I'm getting old?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Gaah! It's not because you're getting old, stupid head!");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"What was the last thing you remembered about your\nsister?");
		talk.Add (Conversation.MINDY+"N-nothing! I only remembered I had one!");
		talk.Add (Conversation.MINDY+"I don't even remember what she looks like!");
		talk.Add (Conversation.MINZY+"Why don't we try asking Seven?");
		talk.Add (Conversation.MINDY+"Okay...");
		return talk;
	}

	/// <summary>
	/// Reuses exactly the opening command pair of the previous scene, CRY on 1-1 and SAD on 2-4,
	/// and adds no further command entries, so its three speech entries all follow those values.
	/// </summary>
	public static List<string> Part3_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_CRY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"It doesn't seem like anyone's here...");
		talk.Add (Conversation.MINDY+"...");
		talk.Add (Conversation.MINZY+"Let's go find them!");
		return talk;
	}

	/// <summary>
	/// Brings in a third family: MINDYV1 on 1-1, MINZYV1 on 1-2 and SEVEN on 2-4. Code 2-4, which
	/// held a MINZYV1 value in the earlier scenes, now carries SEVEN values, so a code is not bound
	/// to one family of values. Which value goes with which code is set per scene by these entries.
	/// </summary>
	public static List<string> Part4_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_CRY);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_EMBARASSED);
		talk.Add (Conversation.MINZY+"H-hey! What are you doing!?");
		talk.Add (Conversation.SEVEN+"Oh crap. Hey, shh. You're going to wake them up!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.SEVEN+"What did you do to Mindy, Minzy!?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"I didn't do anything!");
		talk.Add (Conversation.MINDY+"Seven!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"Me!? It's my fault?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINDY+"No, it's my sister!");
		talk.Add (Conversation.SEVEN+"She's here!?");
		talk.Add (Conversation.MINDY+"No, she's not. I just don't remember her name! I don't\neven remember what she looks like!");
		talk.Add (Conversation.MINDY+"I just remembered I had a sister!");
		// Two identical SEVEN "..." entries in a row stay as two separate list items, since
		// List<T> keeps duplicates. Merging them would shorten the sequence by one entry.
		talk.Add (Conversation.SEVEN+"...");
		talk.Add (Conversation.SEVEN+"...");
		talk.Add (Conversation.MINDY+"Seven?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		// The trailing "--" is plain text inside the string. The interrupted sentence is expressed
		// only by that text and by the next entry belonging to another speaker.
		talk.Add (Conversation.SEVEN+"Oh crap! I don't remember her either! I just remembered\nyou had a sister and she had bigger--");
		talk.Add (Conversation.MINDY+"Wh-what!? What's going on!? What's happening to us?");
		talk.Add (Conversation.MINDY+"Why can't we remember her!?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"This is so messed up.");
		talk.Add (Conversation.MINDY+"What should we do?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SAD);
		talk.Add (Conversation.SEVEN+"I don't think we can do anything. Let's just hope our\nmemories of her will come back.");
		talk.Add (Conversation.MINDY+"Wh-what if we forget her forever!?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"Mindy, time like this is when a man's gotta be a man.");
		talk.Add (Conversation.SEVEN+"I'll figure something out. Just give me some time to\nfigure things out, okay? We won't forget her.");
		talk.Add (Conversation.SEVEN+"But just in case, I'll write it down. I'll write down,\n\"Mindy's got a sister! Don't ever forget!\"");
		talk.Add (Conversation.SEVEN+"Sound good?");
		talk.Add (Conversation.MINDY+"I-I guess.");
		// Code 2-2 appears here for a MINZYV1 value after MINZYV1 had been on 1-2. The value moves
		// between codes through a new command entry, with no separate entry clearing the old code.
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"Want to go practice some more Mindy?");
		talk.Add (Conversation.MINZY+"Maybe it'll help you remember her.");
		talk.Add (Conversation.MINZY+"Let's just give Seven some time to figure this out.");
		talk.Add (Conversation.MINDY+"Okay...");
		// The first m-form entries in the class: both use code 2-10, one for MINDYV1_CRY and one
		// for MINZYV1_SAD. After them only SEVEN and NINO speak in this method.
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_CRY);
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.SEVEN+"Alright, time to write it down.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"Let see... what was I going to write down again?");
		talk.Add (Conversation.SEVEN+"Hmm...");
		// Same SEVEN_CLUELESS value as three entries earlier, but under code 1-4 instead of 2-4.
		// An entry may change only the code while the value stays the same.
		talk.Add (".c.i1-4.e"+Conversation.SEVEN_CLUELESS);
		// NINO speaks here with no NINO command entry anywhere in this method; the surrounding
		// command entries all carry SEVEN values.
		talk.Add (Conversation.NINO+"Hey! What are you doing slacking off? Come help find a\nway for us to return home!");
		talk.Add (".c.i1-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"What!? You guys were the one who--");
		return talk;
	}

	/// <summary>
	/// Sets MINDYV1_NORMAL on 1-1 and MINZYV1_MAD on 2-4, then reissues only 2-4, six times:
	/// EMBARASSED, SIGH, MAD, SIGH, EMBARASSED, NORMAL. There is no later 1-1 entry.
	/// </summary>
	public static List<string> Part5_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Come on! Let's head back to the library!");
		talk.Add (Conversation.MINDY+"But I want to keep training!");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"Y-you want to keep training!?");
		// The parentheses are characters inside the text. No separate entry marks these lines as
		// different from ordinary speech, so the marking lives only in the string.
		talk.Add (Conversation.MINZY+"(O-okay. Something is not right here. Mindy would never\nwant to keep training.)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"(B-but I do want her to become stronger.)");
		talk.Add (Conversation.MINZY+"(Maybe we should keep training.)");
		talk.Add (Conversation.MINZY+"(B-but what if she completely forgets about her sister!?)");
		talk.Add (Conversation.MINZY+"(No, wait. She has already forgotten her sister.)");
		talk.Add (Conversation.MINZY+"(So what's the harm in training a little more?)");
		talk.Add (Conversation.MINZY+"(Seven wrote it down anyways, so it should be okay.)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"(B-but why wont she believe me!)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"(W-wait a minute... does she really have a sister?)");
		talk.Add (Conversation.MINZY+"(What if they were fake memories...)");
		talk.Add (Conversation.MINZY+"(What if she never had a sister to begin with!)");
		talk.Add (Conversation.MINZY+"(Hmm...)");
		talk.Add (Conversation.MINDY+"Minzy?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"O-oh. Uhm, I guess we can continue training.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINZY+"We have to get stronger after all.");
		talk.Add (Conversation.MINDY+"Yay, let's go!");
		return talk;
	}
	
	/// <summary>
	/// Both codes change in this scene. Code 2-4 goes NORMAL, MAD, SIGH, MAD, SIGH, and 1-1 changes
	/// once, from NORMAL to MAD.
	/// </summary>
	public static List<string> Part6_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINDY+"I don't understand... why are we training?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"What if something were to happen!?");
		talk.Add (Conversation.MINZY+"What if we get attacked again!?");
		talk.Add (Conversation.MINZY+"Do you want the cycle to start over again?");
		// The scene's only 1-1 change, placed directly before MINDY's reply so that reply and
		// every later MINDY line follow the MAD value.
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"We should find a way to get home!");
		talk.Add (Conversation.MINZY+"So you prefer to hang out in the library?");
		talk.Add (Conversation.MINZY+"And then do what?");
		talk.Add (Conversation.MINZY+"Read all day and hopefully find an answer?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"We've been through this. Let's just leave it to them.");
		talk.Add (Conversation.MINDY+"We should help at least!");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Fine! You'll see what I mean.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"(God, what is wrong with her.)");
		return talk;
	}

	/// <summary>
	/// Starts three families with MINDYV1 on 1-1, MINZYV1 on 1-2 and SEVEN on 2-4. Later entries
	/// move the MINZYV1 value between codes 1-2 and 2-2 several times and finish with an m2-10
	/// entry for MINZYV1_MAD. MINZY still has one more line after that entry.
	/// </summary>
	public static List<string> Part7_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"What brings you guys here?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINDY+"We're here to help!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"Don't waste your time here, Mindy.");
		talk.Add (Conversation.SEVEN+"This library is useless.");
		talk.Add (Conversation.SEVEN+"I don't know what we were thinking.");
		talk.Add (Conversation.SEVEN+"We're definitely not going to find answers here.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINDY+"Are we stuck here? Forever?");
		talk.Add (Conversation.SEVEN+"I wouldn't say that. There has to be a way.");
		talk.Add (Conversation.SEVEN+"There has to be a clue somewhere.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"But it's definitely not in this library.");
		talk.Add (Conversation.MINDY+"Then what should we do?");
		talk.Add (Conversation.SEVEN+"Mindy, time like this is when a man's gotta be a man.");
		talk.Add (Conversation.SEVEN+"I'll figure something out--");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Oh, that reminds me! Can you show Mindy what you\nwrote down before we left?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_EMBARASSED);
		talk.Add (Conversation.SEVEN+"Wh-what? How did you find out?");
		talk.Add (Conversation.MINZY+"What are you talking about? Hurry up and show her!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.SEVEN+"If I must.");
		// A NONE narration entry can sit between speech entries in mid-scene, not only at the
		// start.
		talk.Add (Conversation.NONE+"Seven hands over Mindy the paper.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_EMBARASSED);
		talk.Add (Conversation.MINDY+"Wh-why's it a drawing of someone's--");
		// The code changes from 1-2 to 2-2 for MINZYV1. Two entries later it returns to 1-2, and
		// it goes back to 2-2 further down.
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"P-picture? Let me see that.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"Wh-what the hell is wrong with you!?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_EMBARASSED);
		talk.Add (Conversation.SEVEN+"Wh-what!? That wasn't it?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		// \" embeds a double quote and \n a line break inside the same literal. Removing the
		// backslash before a quote would end the literal early and the file would not compile.
		talk.Add (Conversation.MINZY+"No! Where's the paper that says, \"Mindy's got a sister!\nDon't ever forget!\"");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"Mindy had a sister?");
		talk.Add (Conversation.MINZY+"You didn't write it down!? You said you would right\nbefore we left!");
		talk.Add (Conversation.SEVEN+"...");
		talk.Add (Conversation.SEVEN+"I did?");
		talk.Add (Conversation.MINZY+"Gaah! You had like one job!");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SIGH);
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINDY+"Minzy, If I had a sister I would've known.");
		talk.Add (Conversation.MINZY+"You do have one! I swear!");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"Okay, fine. What's her name? What's she like?");
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"Sh-she...");
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"I don't know! I've never met her!");
		talk.Add (Conversation.MINDY+"Then as far as I'm concerned, I don't have a sister.");
		// The m2-10 entry comes before MINZY's last line, not after it, so the order of the
		// command and the "Gaah!" entry is part of the scene data.
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Gaah!");
		talk.Add (Conversation.SEVEN+"What's with Minzy all the sudden?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SIGH);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.MINDY+"I don't know.");
		return talk;
	}

	/// <summary>
	/// All four command entries use a SAD value, but the codes are arranged differently from the
	/// earlier two-character scenes. MINDYV1_SAD goes with 2-4, while MINZYV1_SAD starts on 1-1,
	/// moves to 2-1 and then returns to 1-1. A value's family does not fix its code.
	/// </summary>
	public static List<string> Part8_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i2-4.e"+Conversation.MINDYV1_SAD);
		talk.Add (".c.i1-1.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINDY+"Uhmmm...");
		talk.Add (".c.i2-1.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"Hmph.");
		talk.Add (Conversation.MINDY+"Let's go train?");
		talk.Add (".c.i1-1.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"...");
		return talk;
	}

	/// <summary>
	/// Opens with MINZYV1_SAD on 1-4 and MINDYV1_SAD on 1-1, then changes MINZYV1 to CRY on 1-4.
	/// Next come m1-2 and m1-3 entries for MINDYV1, and finally an i2-4 entry for MINZYV1_CRY.
	/// </summary>
	public static List<string> Part9_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINDY+"Minzy...");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.MINDY+"(Maybe I should apologize.)");
		talk.Add (Conversation.MINDY+"(She is my Sakura and a really dear friend of mine,\nso she would never lie to me.)");
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_CRY);
		talk.Add (Conversation.MINDY+"(I should've realized that sooner.)");
		// Two m-form entries for MINDYV1 a few entries apart, first m1-2 with SAD, then m1-3 with
		// CRY, each followed by MINDY text. M-form entries can carry different numbers for the
		// same family within one scene.
		talk.Add (".c.m1-2.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINDY+"(I'm so stupid.)");
		talk.Add (Conversation.MINDY+"(Something must've happened to me...)");
		talk.Add (".c.m1-3.e"+Conversation.MINDYV1_CRY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_CRY);
		talk.Add (Conversation.MINZY+"Why won't you believe me, Mindy!?");
		talk.Add (Conversation.MINDY+"Minzy, I'm sorry! I'm sorry, okay!?");
		talk.Add (Conversation.MINDY+"I promise I'll always believe you!");
		talk.Add (Conversation.MINDY+"Please forgive me!");
		talk.Add (Conversation.MINZY+"You will? Promise?");
		talk.Add (Conversation.MINDY+"I promise!");
		// NONE narration in mid-scene; no command entry surrounds it, so the values set by the
		// preceding entries still stand for the lines after it.
		talk.Add (Conversation.NONE+"Mindy hugged Minzy.");
		talk.Add (Conversation.MINDY+"I don't know if I'll ever remember my sister, but I'll try.");
		talk.Add (Conversation.MINZY+"Mindy!");
		talk.Add (Conversation.MINDY+"Minzy, I'm sorry!");
		return talk;
	}

	/// <summary>
	/// Uses code 1-3 rather than 1-1 for the MINDYV1 value throughout, alongside 2-4 for MINZYV1.
	/// The 1-3 code is reissued twice, with HAPPY and then SIGH.
	/// </summary>
	public static List<string> Part10_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINDY+"Are you feeling better?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"I was never down to begin with!");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINDY+"You know, I'm never forgetting that moment. You cried\nlike a baby.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"Y-you're delusional! I wasn't crying.");
		// After this m1-11 entry, MINZY still speaks once more. The scene then ends on five MINDY
		// lines with only one further command entry, MINDYV1_SIGH on 1-3.
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"A-anyways, let's go practice!");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_SIGH);
		talk.Add (Conversation.MINDY+"I'm glad things are back to normal.");
		talk.Add (Conversation.MINDY+"It's hard to imagine I really had a sister.");
		talk.Add (Conversation.MINDY+"Why would I ever forget someone that important to me?");
		talk.Add (Conversation.MINDY+"Well, I guess there's no point of standing here now.");
		talk.Add (Conversation.MINDY+"I may as well try to get stronger.");
		return talk;
	}

	/// <summary>
	/// Two setup entries, both HAPPY, and four speech entries with no changes in between.
	/// </summary>
	public static List<string> Part11_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Yay! We got a new Spirit!");
		talk.Add (Conversation.MINZY+"Mystic Squirrels are useful. They slow nearby enemies.");
		talk.Add (Conversation.MINZY+"Let's try our new Spirit out!");
		talk.Add (Conversation.MINDY+"Okay!");
		return talk;
	}

	/// <summary>
	/// The m1-11 entry for MINZYV1_HAPPY falls between MINZY's only line and MINDY's reply.
	/// </summary>
	public static List<string> Part12_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINZY+"Okay. I'll wait outside.");
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Okay, sure. I'll be right there.");
		return talk;
	}

	/// <summary>
	/// Only the 2-4 entry changes, NORMAL to HAPPY, between MINDY's first line and MINZY's "Yup!".
	/// </summary>
	public static List<string> Part13_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINDY+"Our new Spirit's pretty good!");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINZY+"Yup!");
		talk.Add (Conversation.MINDY+"Ready to see the others?");
		talk.Add (Conversation.MINZY+"Yeah, let's go!");
		return talk;
	}

	/// <summary>
	/// Two setup entries using codes 1-1 and 1-2 and two speech entries, with no further commands.
	/// </summary>
	public static List<string> Part15_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINDY+"Looks like no one's here. Let's check out the library.");
		talk.Add (Conversation.MINZY+"Okay.");
		return talk;
	}

	/// <summary>
	/// Sets four codes before any text: MINDYV1 on 1-1, MINZYV1 on 1-2, NINO on 2-3 and NINA on
	/// 2-4. Command entries then cluster in groups before key lines. The scene contains the class's
	/// first ".bChangeBGMEndDemo" entry; after it MINDYV1 and MINZYV1 each get an m2-10 entry and
	/// NINO moves to code 1-3.
	/// </summary>
	public static List<string> Part16_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i2-3.e"+Conversation.NINO_CLUELESS);
		talk.Add (".c.i2-4.e"+Conversation.NINA_NORMAL);
		talk.Add (Conversation.NINA+"What brings you two here?");
		talk.Add (Conversation.MINDY+"Uhmm... where's Seven?");
		talk.Add (Conversation.NINA+"You just missed him.");
		talk.Add (Conversation.NINO+"He probably went to the bathroom.");
		talk.Add (Conversation.MINDY+"Oh. Did you guys figure out how to get out of here? Any\ninformation we could use?");
		talk.Add (".c.i2-4.e"+Conversation.NINA_SIGH);
		talk.Add (Conversation.NINA+"Unfortunately, no.");
		talk.Add (Conversation.NINA+"Seven was right. The information we require cannot be\nobtained here.");
		talk.Add (Conversation.NINO+"Yeah, so... we don't know what to do right now.");
		talk.Add (".c.i2-3.e"+Conversation.NINO_CRY);
		talk.Add (".c.i2-4.e"+Conversation.NINA_NORMAL);
		talk.Add (Conversation.NINO+"B-but we have to find a way to get home! I miss Aletheia...");
		talk.Add (Conversation.NINO+"I don't want to live here forever! This place is so dull,\nso weird, and definitely not normal. It's kinda scary.");
		talk.Add (Conversation.MINDY+"How did you guys get here in the first place?");
		talk.Add (".c.i2-3.e"+Conversation.NINO_POUT);
		talk.Add (Conversation.NINO+"We got teleported!");
		talk.Add (Conversation.MINDY+"Wh-what!?");
		talk.Add (Conversation.NINO+"Yeah, let see... where were we?");
		talk.Add (".c.i2-3.e"+Conversation.NINO_HAPPY);
		talk.Add (Conversation.NINO+"Oh, right! We were crossing Hysteria's border.");
		talk.Add (Conversation.NINO+"And a few minutes later, we woke up here, finding\nourselves in this building.");
		talk.Add (Conversation.NINO+"Maybe we were kidnapped. No, that wouldn't be possible.");
		talk.Add (Conversation.MINDY+"Why were you guys crossing our border?");
		talk.Add (".c.i2-3.e"+Conversation.NINO_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.NINA_ANGRY);
		talk.Add (Conversation.NINO+"Because we were going to--");
		talk.Add (".c.i2-3.e"+Conversation.NINO_CRY);
		// NONE narration describes one character here, while the NINO_CRY entry just above is the
		// latest NINO value.
		talk.Add (Conversation.NONE+"Nino felt a chill down her body. She wanted to turn\naround and look at Nina, but she decided not to.");
		talk.Add (Conversation.NINO+"(Uh oh... I think Princess is giving me the stare.)");
		talk.Add (Conversation.MINDY+"You guys were going to what?");
		talk.Add (".c.i2-3.e"+Conversation.NINO_HAPPY);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SIGH);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (".c.i2-4.e"+Conversation.NINA_SIGH);
		talk.Add (Conversation.NINO+"Uhmm... hehehe. I don't remember.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.NINO+"Anyways, we were looking for something.");
		talk.Add (".c.i2-4.e"+Conversation.NINA_CLUELESS);
		talk.Add (Conversation.NINO+"That's when we first met! I remembered talking to Mindy\nand Seven with Ren.");
		talk.Add (".c.i2-3.e"+Conversation.NINO_CLUELESS);
		talk.Add (Conversation.NINO+"We were looking for something, but I can't seem\nremember what...");
		talk.Add (Conversation.NINO+"Hmm...");
		talk.Add (".c.i2-3.e"+Conversation.NINO_HAPPY);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SIGH);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (".c.i2-4.e"+Conversation.NINA_SIGH);
		talk.Add (Conversation.NINO+"I give up. Maybe I'll ask Ren later.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.NINA_NORMAL);
		talk.Add (Conversation.MINDY+"Where is Ren anyways?");
		// A NINA command entry sits directly before a NINO speech entry, so a command entry need
		// not belong to whoever speaks next.
		talk.Add (".c.i2-4.e"+Conversation.NINA_SURPRISED);
		talk.Add (Conversation.NINO+"He's on a mission!");
		talk.Add (".c.i2-4.e"+Conversation.NINA_NORMAL);
		talk.Add (Conversation.NINA+"*Ahem* Unfortunately, we cannot disclose that\ninformation.");
		talk.Add (Conversation.MINDY+"Okay...");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SIGH);
		talk.Add (Conversation.MINDY+"(I have a feeling they're hiding something from us.\nMaybe we should ask Seven when he comes back.)");
		// Four command entries in a row, one for each of the four codes in use, all placed before
		// the ".b" entry.
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-3.e"+Conversation.NINO_CLUELESS);
		talk.Add (".c.i2-4.e"+Conversation.NINA_SURPRISED);
		// The only kind of entry beginning with ".b" in this class, and the only one with no
		// Conversation value appended. It appears in six scenes, and in each it comes immediately
		// before a QMARK entry whose text is "Alert! Alert!". Keeping that pairing matches every
		// existing use.
		talk.Add (".bChangeBGMEndDemo");
		// QMARK is the speaker for the alert text. No command entry in this class ever carries a
		// QMARK value.
		talk.Add (Conversation.QMARK+"Alert! Alert!");
		talk.Add (Conversation.MINDY+"An alert!?");
		talk.Add (Conversation.QMARK+"Entrances Two and Five are under attack!");
		talk.Add (Conversation.MINDY+"B-but how!? The King is back?");
		talk.Add (Conversation.MINZY+"I had a bad feeling about this. Usually when a new Spirit\nappears, some other powerful Spirit is in charge.");
		talk.Add (Conversation.MINDY+"So that's what you meant...");
		talk.Add (".c.i2-4.e"+Conversation.NINA_CLUELESS);
		talk.Add (".c.i2-3.e"+Conversation.NINO_CLUELESS);
		talk.Add (Conversation.MINDY+"B-but how did they get past Entrance One!?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.NONE+"The room went quiet.");
		// Each m2-10 entry is followed by a line from the same family's speaker, MINDY first and
		// MINZY second.
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"Uhmm... anyways! Let's go, Minzy!");
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Okay!");
		talk.Add (".c.i2-4.e"+Conversation.NINA_NORMAL);
		// NINO's value moves from code 2-3 to 1-3 here and stays there for NINO_HAPPY two entries
		// later.
		talk.Add (".c.i1-3.e"+Conversation.NINO_NORMAL);
		talk.Add (Conversation.NINO+"Should I go get Ren?");
		talk.Add (Conversation.NINA+"No. Let Ren find the flowers. The two of us is more than\nenough to defend Entrance Five.");
		talk.Add (".c.i1-3.e"+Conversation.NINO_HAPPY);
		talk.Add (Conversation.NINO+"If that's what you want, Princess!");
		return talk;
	}

	/// <summary>
	/// Both setup entries are NORMAL; the only change is MINZYV1_SIGH on 2-4 before MINZY's last
	/// line.
	/// </summary>
	public static List<string> Part17_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINDY+"So, do you think another Contractor is after us?");
		talk.Add (Conversation.MINZY+"It's possible.");
		talk.Add (Conversation.MINZY+"We shouldn't let our guards down. Let's try to get as\nstrong as we can before the next attack.");
		talk.Add (Conversation.MINDY+"Okay, but let's find Seven and talk with him first. I have\na feeling he may have found something out.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"I guess...");
		return talk;
	}

	/// <summary>
	/// Sets MINDYV1 on 1-1, MINZYV1 on 1-2 and SEVEN on 2-4 and keeps those codes for the whole
	/// scene. Near the end, three command entries change all three values just before the
	/// ".bChangeBGMEndDemo" entry. Two m2-10 entries follow the two QMARK lines.
	/// </summary>
	public static List<string> Part18_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"Welcome back, ladies. Has the King returned?");
		talk.Add (Conversation.MINZY+"It's possible, but we don't know for sure.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.MINZY+"It could be a new powerful Spirit that's leading the Spirit\narmy.");
		talk.Add (Conversation.MINDY+"We think another Spiritmaster is summoning them.");
		talk.Add (Conversation.SEVEN+"Seriously? There are other Spiritmasters like Minzy?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"Yes. There are two other Spiritmasters.");
		talk.Add (Conversation.SEVEN+"Why can't you summon anything as powerful?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"It's not that easy, you know!");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		// Begins a run of twelve parenthesized MINZY entries with no command entry between them,
		// so all twelve follow the MINZYV1_SIGH value set just before.
		talk.Add (Conversation.MINZY+"(It also depends on the Contractor. Mindy is too weak\nto control a powerful Spirit right now.)");
		talk.Add (Conversation.MINZY+"(Summoning one right now would be suicidal.)");
		talk.Add (Conversation.MINZY+"(Unless she transforms into a Winged Contractor, that\nwould allow me to sustain my form as a Winged Sakura.)");
		talk.Add (Conversation.MINZY+"(But that would instantly consume her. She could die.\nIt's too risky.)");
		talk.Add (Conversation.MINZY+"(Transforming is one of the rare powers that we\nNegative Numbers have. Great power comes with\ngreat consequences.)");
		talk.Add (Conversation.MINZY+"(If we could sustain that form for just ten seconds, we\ncould take out an entire army.)");
		talk.Add (Conversation.MINZY+"(We could even destroy an entire nation.)");
		talk.Add (Conversation.MINZY+"(Most people would freak out if they'd known about the\npowers of Negative Numbers.)");
		talk.Add (Conversation.MINZY+"(Nation leaders feared our power, so most of us were\nkilled by the nation the instant they found out.)");
		talk.Add (Conversation.MINZY+"(But still, Mindy almost gave my number away to the\nPrincess.)");
		talk.Add (Conversation.MINZY+"(If Princess had known, she would've tried to kill us\nimmediately.)");
		talk.Add (Conversation.MINZY+"(If she were to transform now and is unable to control the\nform, we could both die.)");
		talk.Add (Conversation.MINDY+"Minzy? Is something wrong?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"No! That stupid guy just annoys me.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"You've got to be kidding me.");
		// MINDYV1_MAD, MINZYV1_MAD and SEVEN_ANGRY are issued in a row, each with its existing
		// code, before the ".b" entry.
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (".bChangeBGMEndDemo");
		talk.Add (Conversation.QMARK+"Alert! Alert!");
		talk.Add (Conversation.QMARK+"Entrances Two and Five are under attack!");
		talk.Add (Conversation.MINDY+"Wh-what!? We just got back!");
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_MAD);
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINDY+"Seven, I still need to ask you something! We'll be back\nas soon as we're done!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"Okay, sure.");
		return talk;
	}

	/// <summary>
	/// Keeps MINDYV1_NORMAL on 1-1 for the whole scene. Only the 2-4 code changes, to HAPPY and
	/// then MAD, during a long run of parenthesized MINZY lines.
	/// </summary>
	public static List<string> Part19_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINZY+"(I just remembered everything!)");
		talk.Add (Conversation.MINZY+"(Mindy had always transformed in previous cycles against\nthe King.)");
		talk.Add (Conversation.MINZY+"(Her power consumed all of us.)");
		talk.Add (Conversation.MINZY+"(That's the reason why the cycle has been repeating\nindefinitely.)");
		talk.Add (Conversation.MINZY+"(This time, she doesn't remember anything about our\ncontract.)");
		talk.Add (Conversation.MINZY+"(So she doesn't know about Negative Numbers and our\npowers.)");
		talk.Add (Conversation.MINZY+"(That's why she didn't use our powers.)");
		talk.Add (Conversation.MINZY+"(Does that mean Seven knew?)");
		talk.Add (Conversation.MINZY+"(Is that why he asked the others for help?)");
		talk.Add (Conversation.MINZY+"(So she didn't have to transform to defend Entrance One?)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINZY+"(Hah. That stupid guy is pretty clever. I'll give him\nthat. He managed to break the cycle.)");
		talk.Add (Conversation.MINZY+"(But still, someone else is trying to make us repeat\nthis cycle again.)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"(The Sakura Flowers!)");
		// The first MINZY entry in this scene whose text is not wrapped in parentheses; all
		// thirteen MINZY entries before it are.
		talk.Add (Conversation.MINZY+"Mindy, we have to get the Sakura Flowers!");
		talk.Add (Conversation.MINDY+"B-but why?");
		talk.Add (Conversation.MINZY+"It's our key to return home!");
		talk.Add (Conversation.MINDY+"It is!?");
		talk.Add (Conversation.MINZY+"There's no time to explain, let's hurry!");
		return talk;
	}

	/// <summary>
	/// Opens with codes from the 2-x group for all three families: MINDYV1 on 2-1, MINZYV1 on 2-2,
	/// SEVEN on 2-11. MINDYV1 then moves to 1-1 and SEVEN gets m2-4 entries. Near the end, m1-11
	/// entries go to both MINZYV1 and MINDYV1, while SEVEN still has the last two lines.
	/// </summary>
	public static List<string> Part20_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i2-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-11.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.MINZY+"Where's is it!");
		talk.Add (Conversation.MINDY+"It should be somewhere here...");
		talk.Add (Conversation.MINDY+"I can't find it...");
		// The same MINDYV1_SAD value as the opening entry, reissued under 1-1 instead of 2-1.
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"Did someone steal them?");
		talk.Add (Conversation.MINDY+"Why would someone steal them?");
		talk.Add (Conversation.MINZY+"That flower is special.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINDY+"Because you came out from those flowers?");
		talk.Add (Conversation.MINZY+"That's not the point. There's a key inside.");
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINZY+"that key most likely unlock the doors in the hallway.");
		talk.Add (Conversation.MINZY+"One of those doors has to be Hysteria.");
		talk.Add (Conversation.MINDY+"Wh-what!? Why didn't you tell us earlier?");
		talk.Add (Conversation.MINZY+"I just remembered!");
		talk.Add (Conversation.MINDY+"We have to find the key!");
		// SEVEN, set earlier under code 2-11, now gets an m2-4 entry directly before its first
		// line of the scene. The next three SEVEN command entries also use m2-4.
		talk.Add (".c.m2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"What are you guys doing here?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Stupid guy, where are the flowers?");
		talk.Add (Conversation.SEVEN+"Beats me.");
		// Two \n escapes and an escaped quoted phrase in one literal; the breaks are fixed in the
		// data.
		talk.Add (Conversation.SEVEN+"Now that you mentioned the flowers, it seems like all\nthose books in the library mentioned \"Sakura Flowers\" a\nlot.");
		talk.Add (Conversation.SEVEN+"What's the deal with that? I mean, every book has that\nword for some reason.");
		talk.Add (Conversation.MINZY+"The flowers have a key inside!");
		talk.Add (Conversation.MINZY+"The keys are our only way out!");
		talk.Add (".c.m2-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"Seriously!?");
		talk.Add (Conversation.MINZY+"Where are the others!?");
		talk.Add (".c.m2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"They haven't returned. They're most likely still at\nEntrance Five.");
		talk.Add (Conversation.MINZY+"They probably stole it!");
		talk.Add (Conversation.MINZY+"Come on, Mindy! Let's go after them!");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		// Placed right after MINDYV1_MAD and right before the QMARK alert, as in the other scenes
		// with this entry.
		talk.Add (".bChangeBGMEndDemo");
		talk.Add (Conversation.QMARK+"Alert! Alert!");
		talk.Add (Conversation.QMARK+"Entrances Two and Five are under attack!");
		talk.Add (Conversation.MINDY+"What should we do?");
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"We have no choice but to defend.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Seven, watch out for them! Don't let them run off with\nthe key!");
		talk.Add (Conversation.SEVEN+"Me!?");
		talk.Add (Conversation.MINZY+"Who else!?");
		talk.Add (".c.m2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"Fine...");
		// The m1-11 entries for both MINZYV1_MAD and MINDYV1_MAD come before MINZY's line, so
		// MINZY speaks after its own m1-11 entry.
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.m1-11.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINZY+"Okay, Mindy. Let's hurry!");
		talk.Add (Conversation.SEVEN+"Why do I always get stuck with the odd jobs.");
		talk.Add (Conversation.SEVEN+"I guess it's watch duty now.");
		return talk;
	}

	/// <summary>
	/// All four command entries come before the two speech entries, including an m1-11 entry for
	/// each family. Both speakers still talk after their m1-11 entries.
	/// </summary>
	public static List<string> Part21_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.m1-11.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINZY+"Let's hurry!");
		talk.Add (Conversation.MINDY+"Okay!");
		return talk;
	}

	/// <summary>
	/// Sets MINDYV1 on 1-1, MINZYV1 on 1-2 and SEVEN on 2-4. MINZYV1_MAD is reissued on 1-2 even
	/// though that code already holds it. The scene twice uses an i1-10 entry followed at once by
	/// an m entry with the same value.
	/// </summary>
	public static List<string> Part22_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"Welcome back, ladies.");
		talk.Add (Conversation.MINZY+"Where are they!?");
		talk.Add (Conversation.SEVEN+"Beats me. I've been alone the entire time.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"They must still be at Entrance Five.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"(Should we go after them?)");
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINZY+"(What if it's a trap?)");
		talk.Add (Conversation.MINDY+"Come on, let's go Mindy!");
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Huh? No! Mindy, Stop!");
		talk.Add (Conversation.MINDY+"Eeh!?");
		// An i1-10 entry immediately followed by an m1-1 entry with the same MINDYV1_MAD value;
		// only the code differs between the two.
		talk.Add (".c.i1-10.e"+Conversation.MINDYV1_MAD);
		talk.Add (".c.m1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINZY+"What!? What's wrong?");
		talk.Add (Conversation.MINDY+"I can't teleport to Entrance Five!");
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINZY+"Let me try!");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINZY+"What the...");
		// The same two-step pattern for MINZYV1_MAD, i1-10 then m1-2, so each family's m entry
		// uses a different second number.
		talk.Add (".c.i1-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.m1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"I can't teleport to Entrance Five either...");
		talk.Add (Conversation.MINZY+"What's going on!?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		// Placed after a MINDYV1_SAD entry and before the alert. Here the alert text is followed
		// by one more command entry before any other speech.
		talk.Add (".bChangeBGMEndDemo");
		talk.Add (Conversation.QMARK+"Alert! Alert!");
		talk.Add (Conversation.QMARK+"Entrances Two and Five are under attack!");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINDY+"The system still says Entrance Five is under attacked!");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.SEVEN+"Maybe someone blocked the Entrance?");
		talk.Add (Conversation.MINZY+"Well, we know one thing for sure. They're still at Entrance\nFive.");
		talk.Add (Conversation.MINZY+"Why are they attacking so frequently now?");
		talk.Add (Conversation.MINZY+"There's no time to rest!");
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Mindy, let's go defend Entrance Two.");
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"Okay. Seven, can you watch out for them again?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"Sure.");
		talk.Add (Conversation.SEVEN+"(Not like I can do anything else anyways.)");
		return talk;
	}

	/// <summary>
	/// Uses two codes only, 1-1 for MINDYV1 and 2-4 for MINZYV1, with sixteen command entries
	/// interleaved among the lines. There are no m-form entries and no ".b" entry.
	/// </summary>
	public static List<string> Part23_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINDY+"Do we really have to fight the Princess?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Gaah! Do you want to return home!?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"I'm sorry, Mindy. But that's just reality.");
		talk.Add (Conversation.MINZY+"People betray each other all the time, whether if it's for\nwealth or to protect someone they love.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_CRY);
		talk.Add (Conversation.MINDY+"Would you ever betray me, Minzy?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_EMBARASSED);
		talk.Add (Conversation.MINZY+"Stupid! I would never. You're my master, I would never\nbetray you.");
		talk.Add (Conversation.MINZY+"I would give my life for you.");
		talk.Add (Conversation.MINDY+"Minzy...");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"At least that's what most people would say.");
		talk.Add (Conversation.MINDY+"That's so mean! You liar!");
		talk.Add (Conversation.MINZY+"That's not what I meant! If I threw my life away for you,\nyou'd die as well.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINZY+"Our contract binds us as one. Don't ever forget if a\nContractor dies, their Sakura dies too.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINDY+"So we'll be together forever?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINZY+"Forever and ever.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINZY+"That's why we have the advantage against the Princess.");
		talk.Add (Conversation.MINDY+"What do you mean? Isn't she really strong?");
		talk.Add (Conversation.MINZY+"Yes, but she also has two Sakuras.");
		talk.Add (Conversation.MINZY+"We just need to take either one of them out and we win.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINDY+"I see...");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"Nino is the weakest link. If anything happens, let's go\nafter her.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_CRY);
		talk.Add (Conversation.MINDY+"Nino...");
		talk.Add (Conversation.MINZY+"We don't have any choice but to kill her if that's what it\ntakes. If she dies, Princess and Ren dies as well.");
		talk.Add (Conversation.MINDY+"I know...");
		talk.Add (Conversation.MINZY+"Let's head back.");
		talk.Add (Conversation.MINDY+"Okay...");
		return talk;
	}

	/// <summary>
	/// Sets MINDYV1 on 1-1, MINZYV1 on 1-2 and SEVEN on 2-4 and keeps those codes, changing only
	/// values, until two m2-10 entries near the end. SEVEN speaks the final lines with code 2-4
	/// still set.
	/// </summary>
	public static List<string> Part24_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"Welcome back, ladies.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"They're still not back!?");
		talk.Add (Conversation.SEVEN+"Nope. I haven't seen a single soul after you guys left.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"What's taking them so long?");
		talk.Add (Conversation.MINDY+"(I feel relieved. I'm kind of glad they're not here. I really\ndon't want to kill anyone...)");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINDY+"(But if they get away with our keys, we'd be trapped\nhere forever.)");
		talk.Add (Conversation.MINDY+"(I don't want to stay here forever...)");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Gaah! What are we supposed to do now? Just sit here\nand wait? We can't even teleport to Entrance Five! This\nis so stupid.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SAD);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		// Three consecutive "..." entries from three different speakers, each a separate list
		// item.
		talk.Add (Conversation.MINDY+"...");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.SEVEN+"...");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINDY+"Seven, before all of this happened, what were you and\nthe others doing in the library?");
		talk.Add (Conversation.SEVEN+"Oh, we were looking for information on how to get out\nof here.");
		talk.Add (Conversation.SEVEN+"I guess they must've figured out about the key while I\nwas away.");
		talk.Add (Conversation.MINDY+"I see...");
		talk.Add (Conversation.MINDY+"(I wonder how Seven would feel if we had to kill them...)");
		talk.Add (Conversation.MINDY+"So you guys are friends now?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_HAPPY);
		talk.Add (Conversation.SEVEN+"Well, I guess. Haha. I mean, aren't we all? I've always\nbeen lonely since I've got here.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"There's no one to talk to when you guys are out\npracticing or defending the Entrances.");
		talk.Add (Conversation.SEVEN+"I'm just kind of stuck here. It gets lonely, you know.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"I really like Nino though, she's really fun to talk to.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_HAPPY);
		talk.Add (Conversation.SEVEN+"She's kind of slow though, but that makes it kind of\nfunny sometimes.");
		// The nested quotation is written with \" escapes and split across lines by \n; the quoted
		// fragment itself contains "...?".
		talk.Add (Conversation.SEVEN+"But it gets annoying when you need something from her.\nShe would have a clueless expression and be like,\n\"...? Hehe.\"");
		talk.Add (Conversation.SEVEN+"And she's also really gullible, so teasing her is super fun.");
		talk.Add (Conversation.MINDY+"...");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"The Princess is okay. She's actually not a bad person,\nbut she's kind of demanding. Honestly, I think she's\ntrying to put an act together.");
		talk.Add (Conversation.SEVEN+"She's probably new to this Princess thing.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"I wish she would just loosen up and drop the princess act.\nSeriously, she would be so much cuter.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_HAPPY);
		talk.Add (Conversation.SEVEN+"I called her Nina once and she just flipped! It was\nhilarious.");
		talk.Add (Conversation.MINDY+"...");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"As for Ren, I don't know much about that guy. He hasn't\nbeen around.");
		talk.Add (Conversation.MINDY+"So... Ren was never with you guys?");
		talk.Add (Conversation.SEVEN+"Nope. I think he was given a mission by the Princess.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SIGH);
		talk.Add (Conversation.MINDY+"What kind of mission could the Princess even give him at\na time like this?");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		// Follows MINZYV1_MAD and MINDYV1_MAD entries and precedes two QMARK lines and a
		// SEVEN_NORMAL entry.
		talk.Add (".bChangeBGMEndDemo");
		talk.Add (Conversation.QMARK+"Alert! Alert!");
		talk.Add (Conversation.QMARK+"Entrances Two and Five are under attack!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"You guys go on ahead. I'll stay and keep watch.");
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"Okay. Thanks, Seven. Let's go, Minzy!");
		talk.Add (Conversation.SEVEN+"Sure, don't mention it.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"I'm going to die from boredom.");
		return talk;
	}

	/// <summary>
	/// Opens with CRY and SAD and changes MINZYV1 to SIGH. It ends with an m1-11 entry for
	/// MINZYV1_MAD before MINZY's closing line.
	/// </summary>
	public static List<string> Part25_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_CRY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINDY+"What if Seven doesn't want to be my friend anymore!?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"That stupid head wouldn't choose Nino or the Princess\nover you.");
		talk.Add (Conversation.MINDY+"R-really? Are you sure?");
		talk.Add (Conversation.MINZY+"I don't know! Let's head back. We can tell him everything.");
		talk.Add (Conversation.MINDY+"B-but...");
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Come on, Mindy. Let's go.");
		return talk;
	}
	
	/// <summary>
	/// Sets four codes before any speech, with CECILIA_HAPPY on 2-4 and SEVEN_HAPPY on 1-3. SEVEN
	/// then moves to 2-3, and CECILIA stays on 2-4 through many value changes. After the ".b"
	/// entry, the QMARK speaker carries parenthesized lines as well as the alert.
	/// </summary>
	public static List<string> Part26_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_HAPPY);
		// SEVEN starts on code 1-3 here and moves to 2-3 three entries later, before its first
		// line.
		talk.Add (".c.i1-3.e"+Conversation.SEVEN_HAPPY);
		talk.Add (Conversation.CECILIA+"Hehe.");
		talk.Add (Conversation.MINDY+"(Who's that?)");
		talk.Add (".c.i2-3.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.SEVEN+"Oh, hey guys. Welcome back.");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.MINDY+"Thanks.");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.SEVEN+"Oh, right. The girl on the left is my childhood friend,\nMindy.");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"Hi, Mindy!");
		talk.Add (Conversation.SEVEN+"And the girl on the right is her Sakura, Minzy.");
		talk.Add (Conversation.CECILIA+"Hi, Minzy!");
		talk.Add (Conversation.CECILIA+"It's nice to meet the two of you. My name is Cecilia.");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINDY+"(She seems nice.)");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Hi, Cecilia!");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_SAD);
		talk.Add (".c.i2-3.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.MINZY+"How did you get here!?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"Hey! That's mean, Minzy!");
		talk.Add (".c.i2-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"But it doesn't make any sense!");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"How did some new person randomly appear out of\nnowhere?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.SEVEN+"At least give her some time to explain herself.");
		talk.Add (Conversation.MINZY+"Fine! Explain yourself!");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_EMBARASSED);
		talk.Add (Conversation.CECILIA+"W-well... I just woke up and found myself here.");
		talk.Add (Conversation.MINZY+"This makes no sense! Why now?");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (Conversation.MINDY+"Hey, Minzy! Go easy on her.");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_SIGH);
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"I don't know what you want me to say...");
		talk.Add (Conversation.CECILIA+"I just woke up on the floor in the hallway and walked in\nhere.");
		talk.Add (".c.i2-3.e"+Conversation.SEVEN_NORMAL);
		talk.Add (Conversation.CECILIA+"I saw a guy, so I approached him and asked him for help.\nA few minutes later, you guys showed up.");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"I swear! That's all I remember!");
		// Placed after a CECILIA_WORRY entry and before the alert pair, with no command entry
		// between them.
		talk.Add (".bChangeBGMEndDemo");
		talk.Add (Conversation.QMARK+"Alert! Alert!");
		talk.Add (Conversation.QMARK+"Entrances Two and Five are under attack!");
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.MINDY+"Let's continue this conversation later. Minzy, let's go!");
		talk.Add (Conversation.MINZY+"Fine.");
		talk.Add (Conversation.CECILIA+"W-wait!");
		talk.Add (".c.i1-2.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"What do you want?");
		talk.Add (Conversation.CECILIA+"I-I can help!");
		talk.Add (Conversation.MINDY+"You can? How?");
		talk.Add (Conversation.CECILIA+"I-I can provide rear support!");
		talk.Add (Conversation.MINZY+"We don't need your help.");
		talk.Add (Conversation.CECILIA+"B-but...");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_ANGRY);
		// QMARK now prefixes parenthesized lines after prefixing the alert just above, so the same
		// speaker value serves both kinds of text in this scene.
		talk.Add (Conversation.QMARK+"(Cecilia, do you copy?)");
		talk.Add (Conversation.CECILIA+"(Yes.)");
		talk.Add (Conversation.QMARK+"(You need to convince them to let you come along.)");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"(But how?)");
		talk.Add (Conversation.QMARK+"(Let them know a powerful Spirit awaits them.)");
		talk.Add (Conversation.CECILIA+"(Are you sure that's a good idea?)");
		talk.Add (Conversation.QMARK+"(Our top priority is to get them to trust you. Do it.)");
		talk.Add (Conversation.CECILIA+"(If that is your command, Master. I shall obey.)");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_ANGRY);
		talk.Add (Conversation.CECILIA+"I sense a powerful Spirit attacking Entrance Two!");
		talk.Add (Conversation.MINZY+"What!? How the hell do you know?");
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"(What should I say, Master?)");
		talk.Add (Conversation.QMARK+"(Don't say a thing.)");
		talk.Add (Conversation.CECILIA+"(B-but...)");
		talk.Add (".c.i1-1.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.MINDY+"Come on, Mindy! We don't have time to waste. Let's\nhurry. Just let her come along.");
		talk.Add (Conversation.MINZY+"Gaah! Fine. Let's go!");
		talk.Add (".c.m2-10.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-4.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"(You know her too well, Master.)");
		talk.Add (Conversation.QMARK+"(Haha. Thank you.)");
		talk.Add (Conversation.QMARK+"(The Spirit is weak against Lightning, so I want you\nto provide rear Lightning attacks.)");
		talk.Add (Conversation.QMARK+"(Please use your weakest attack. I'll provide further\ninstructions later.)");
		talk.Add (Conversation.QMARK+"(Please let me know when the Spirit is about to\nbe killed. Now, go!)");
		// An m2-10 entry for a CECILIA value, the first m entry in this class for that family.
		talk.Add (".c.m2-10.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"(Yes, Master!)");
		// SEVEN's value changes on code 2-3 before its last line, after the m2-10 entries for the
		// other three families.
		talk.Add (".c.i2-3.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"Alone once again.");
		return talk;
	}
	
	/// <summary>
	/// Places MINDYV1 on 1-3, MINZYV1 on 1-4 and CECILIA on 1-1, then shifts MINDYV1 and MINZYV1
	/// back and forth between the 1-x and 2-x codes. CECILIA stays on 1-1 for every one of its
	/// command entries, including two with CECILIA_TOUGH.
	/// </summary>
	public static List<string> Part27_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_MAD);
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_ANGRY);
		talk.Add (Conversation.CECILIA+"(Master, the Kangaroo is half way dead!)");
		talk.Add (Conversation.QMARK+"(Convince Mindy to let you supply her with Energy.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"(But why, Master?)");
		talk.Add (Conversation.QMARK+"(I want you to give her a massive amount of Energy.)");
		talk.Add (Conversation.QMARK+"(Once the Kangaroo is defeated, she should pass out due\nto exhaustion.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"(I'll do my best, Master.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_EMBARASSED);
		talk.Add (Conversation.CECILIA+"Uhmm... guys!");
		// Traced through the scene, MINDYV1 goes 1-3, 2-3, 1-3, 2-3, 1-3 and MINZYV1 goes 1-4,
		// 2-4, 1-4, 2-4, 1-4. The switches are made in pairs at the same points.
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"What is it!? We're busy.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.CECILIA+"I can give Mindy a lot of Energy!");
		talk.Add (Conversation.MINDY+"Really?");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"Yes, would you like me to?");
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Okay, sure!");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINZY+"No! We don't need your stupid Energy.");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_SAD);
		talk.Add (Conversation.CECILIA+"B-but... why?");
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINZY+"We just don't!");
		talk.Add (Conversation.CECILIA+"(What now, Master?)");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_MAD);
		talk.Add (Conversation.QMARK+"(Hmm... Minzy sure is cautious.)");
		talk.Add (Conversation.QMARK+"(I guess we have no choice. Cecilia, summon more Spirits.)");
		talk.Add (Conversation.CECILIA+"(How many should I summon, Master?)");
		talk.Add (Conversation.QMARK+"(Enough to persuade Minzy.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_TOUGH);
		talk.Add (Conversation.CECILIA+"(I will summon twenty.)");
		// A NONE entry whose narration is itself wrapped in parentheses, unlike the NONE lines of
		// earlier scenes.
		talk.Add (Conversation.NONE+"(Cecilia silently summons twenty Spirits on the second\nand fourth row.)");
		talk.Add (Conversation.MINDY+"Eeh! Minzy, there's so many of them! They came out of\nnowhere!");
		talk.Add (Conversation.MINZY+"What!? How's that possible?");
		talk.Add (Conversation.MINDY+"Mindy, I'm running low on Energy!");
		talk.Add (Conversation.MINZY+"Gaah!");
		talk.Add (Conversation.QMARK+"(Now persuade her, Cecilia.)");
		talk.Add (Conversation.CECILIA+"(Okay, Master.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_ANGRY);
		talk.Add (Conversation.CECILIA+"P-please let me help! I can give Mindy energy!");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SIGH);
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_SAD);
		talk.Add (Conversation.MINZY+"(If we don't let her help us, there's a chance of us\nrepeating the cycle again if we fail.)");
		talk.Add (Conversation.MINZY+"(I guess we have no choice.)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Fine! Are you okay with this, Mindy?");
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Yup!");
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINZY+"Very well then. Let's beat him!");
		talk.Add (Conversation.CECILIA+"I'll do my best to help!");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_TOUGH);
		talk.Add (Conversation.CECILIA+"(Master, it worked!)");
		talk.Add (Conversation.QMARK+"(Good job, Cecilia.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"(Thank you, Master!)");
		return talk;
	}

	/// <summary>
	/// Starts with CECILIA on 1-1, MINDYV1 on 1-3 and MINZYV1 on 2-4, introduces the CINDY speaker,
	/// and ends with two NONE narration entries. CINDY, like NONE and QMARK, never gets a command
	/// entry in this class, so its lines carry no value change of their own.
	/// </summary>
	public static List<string> Part28_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_HAPPY);
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
		talk.Add (Conversation.MINDY+"We did it, Minzy!");
		talk.Add (Conversation.MINZY+"Haha. That was pretty easy!");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_SIGH);
		talk.Add (Conversation.MINDY+"I wouldn't exactly call that easy...");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINDY+"We should celebrate our victory!");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"(Master, it didn't work!)");
		talk.Add (Conversation.QMARK+"(What!? Hmm... She's become stronger.)");
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_NORMAL);
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_EMBARASSED);
		talk.Add (Conversation.MINDY+"Thank you, Cecilia!");
		talk.Add (Conversation.MINZY+"I guess I was wrong about you.");
		talk.Add (Conversation.CECILIA+"N-no problem! I-I'm glad I could help!");
		talk.Add (".c.i2-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (Conversation.MINDY+"Let's head back together!");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"Okay!");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.QMARK+"(Cecilia, once they let their guards down, quietly cast\nForbidden Energy Transfer at Mindy.)");
		talk.Add (Conversation.CECILIA+"(Forbidden Energy Transfer!? The forbidden support\nmagic that transfers almost all its caster's Energy to the\nits target!?)");
		talk.Add (Conversation.CECILIA+"(She would know! An-and I don't think I can defend\nmyself if someone were to attack me!)");
		talk.Add (Conversation.QMARK+"(True, you would be become vulnerable.)");
		talk.Add (Conversation.QMARK+"(Make sure you cast Rapid Rejuvenation on yourself\nbefore you use the spell.)");
		talk.Add (Conversation.QMARK+"(That should rapidly restore your Energy after a short\nperiod of time.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_SAD);
		talk.Add (Conversation.CECILIA+"(B-but Master, if this fails, or if Minzy finds out, they'll\nkill me!)");
		talk.Add (Conversation.CECILIA+"(An-and if I die, you die!)");
		talk.Add (Conversation.QMARK+"(If Mindy passed out instantly, there's no way Minzy will\nfind out.)");
		talk.Add (Conversation.CECILIA+"(M-maybe we should get a clone to do it.)");
		talk.Add (Conversation.QMARK+"(No. We don't have time. Take the risk.)");
		talk.Add (Conversation.CECILIA+"(B-but Master, won't you reconsider?)");
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.QMARK+"(Cecilia, now's your chance! Do it!)");
		talk.Add (Conversation.CECILIA+"(N-no! I won't! I don't want to risk it!)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_WORRY);
		// CINDY's first line. The "-1" in the text is plain text in a speech entry, not part of
		// any command entry.
		talk.Add (Conversation.CINDY+"(As your Master, I, Cindy Akumori, command Sakura\nNumber -1, Cecilia, to quietly cast Forbidden Energy\nTransfer! Target: Mindy Akumori.)");
		talk.Add (Conversation.CECILIA+"(A direct command!? M-master!)");
		talk.Add (Conversation.NONE+"(With hesistation, unable to disobey a direct command\nfrom her master, Cecilia quietly casts Forbidden Energy\nTransfer at Mindy.)");
		// MINDYV1_SLEEPY on 1-3 is the last MINDYV1 value before the m1-11 entry that carries
		// MINDYV1_HAPPY further down.
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_SLEEPY);
		talk.Add (Conversation.NONE+"(Mindy felt a high burst of Energy flowing into her.\nUnable to react, she tries to quickly call out Minzy's\nname.)");
		talk.Add (Conversation.MINDY+"M--");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_SAD);
		talk.Add (Conversation.CECILIA+"(*Huff* *Puff*)");
		talk.Add (Conversation.NONE+"(Mindy lost conscious immediately. Cecilia's vision began\nto blur, she's barely able to stand.)");
		// MINZYV1 stays on 2-4 here but changes twice in three entries, MAD and then CRY, each
		// right before MINZY text or narration about MINZY.
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"M-mindy!? MINDY!?");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_CRY);
		talk.Add (Conversation.NONE+"(Minzy continued to yell out Mindy's name in tears.)");
		talk.Add (Conversation.MINZY+"Mindy, can you hear me!? Mindy, what's wrong!?");
		talk.Add (Conversation.NONE+"(Immediately, with anger, she looks at Cecilia and noticed\nCecilia was all pale and out of Energy.)");
		talk.Add (Conversation.MINZY+"(Was it Cecilia?)");
		talk.Add (Conversation.MINZY+"(No. It can't be. But who?)");
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.NONE+"(Minzy looks around and tries to detect the presense of\nothers.)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"(I don't sense anyone...)");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Cecilia, what's wrong!?");
		talk.Add (Conversation.CECILIA+"I-I don't know. I feel really weak and tired right now.");
		talk.Add (".c.i2-4.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"...");
		talk.Add (Conversation.MINZY+"(Could it really just be exhaustion? Are they just tired and\nout of Energy?)");
		talk.Add (Conversation.MINZY+"You must be tired. We should head back immediately\nand get some rest.");
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.NONE+"(Minzy puts Mindy on her back, giving her a piggyback\nride.)");
		talk.Add (Conversation.MINZY+"Gaah! Heavy... heavy!");
		talk.Add (Conversation.MINZY+"Can you walk on your own, Cecilia?");
		talk.Add (Conversation.CECILIA+"Y-yes!");
		// Both m1-11 entries come together. Afterwards the only speakers are MINZY, CECILIA, CINDY
		// and NONE, and the three later command entries are all CECILIA values on 1-1.
		talk.Add (".c.m1-11.e"+Conversation.MINDYV1_HAPPY);
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_NORMAL);
		talk.Add (Conversation.MINZY+"Okay. Let's head back.");
		talk.Add (Conversation.NONE+"(Minzy slowly carries Mindy back to the teleporter.)");
		talk.Add (Conversation.MINZY+"What the hell did she eat to get so heavy!?");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_NORMAL);
		talk.Add (Conversation.CECILIA+"(Master, it worked!)");
		talk.Add (Conversation.CINDY+"(Sorry for giving you a direct command, Cecilia. Good\njob. How's your Energy?)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"(It's okay, Master. It was my fault for disobeying.)");
		talk.Add (Conversation.CECILIA+"(My Energy is twenty percent recharged. Should I\nregenerate more?)");
		talk.Add (Conversation.CINDY+"(Hmm... Minzy may become suspicious if you regenerate\ntoo much.)");
		talk.Add (Conversation.CINDY+"(Continue to regenerate, but at a slower pace. I need you\nat full Energy by the time you teleport back.)");
		talk.Add (Conversation.CECILIA+"(Understood.)");
		talk.Add (".c.i1-1.e"+Conversation.CECILIA_NORMAL);
		// The list ends on these narration entries with no command entry after them.
		talk.Add (Conversation.NONE+"(Cecilia slowly walked towards the teleporter, just about\nthree meters behind Minzy.)");
		talk.Add (Conversation.NONE+"(As soon as Minzy teleports back to the building, Cecilia\ncasted another Rapid Rejuvenation. She waited until her\nEnergy was restored before she teleported back.)");
		return talk;
	}

	/// <summary>
	/// Opens with SEVEN on 1-2, MINDYV1 on 1-3 and MINZYV1 on 1-4, and sends MINDYV1 and MINZYV1 to
	/// m1-11 early. NINA and REN arrive later through the same i1-10-then-m pattern used for
	/// CECILIA. The scene introduces REN values and NINA_DONTCARE, and SEVEN, NINA and REN each get
	/// an m2-10 entry near the end.
	/// </summary>
	public static List<string> Part29_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-2.e"+Conversation.SEVEN_ANGRY);
		talk.Add (".c.i1-3.e"+Conversation.MINDYV1_SLEEPY);
		talk.Add (".c.i1-4.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.SEVEN+"What's going on!? What happened to Mindy?");
		talk.Add (".c.m1-11.e"+Conversation.MINDYV1_SLEEPY);
		talk.Add (".c.m1-11.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"Gaah! No time to explain. Just keep watch!");
		talk.Add (Conversation.NONE+"(Minzy rushed into their room.)");
		// SEVEN goes from 1-2 to m1-4 here and then to i2-4 two entries later, three codes in one
		// scene for one family.
		talk.Add (".c.m1-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"She's okay, right!?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"Was the battle really that hard?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SAD);
		talk.Add (Conversation.SEVEN+"I couldn't even be there for her...");
		talk.Add (Conversation.SEVEN+"Man, this sucks.");
		// CECILIA gets i1-10 and then immediately m1-3 with the same CECILIA_SAD value. This is
		// the same two-step shape as the MINDYV1 and MINZYV1 entries in Part22_ChapterTwo.
		talk.Add (".c.i1-10.e"+Conversation.CECILIA_SAD);
		talk.Add (".c.m1-3.e"+Conversation.CECILIA_SAD);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"Cecilia, what happened!?");
		talk.Add (Conversation.CECILIA+"W-well... After the fight, Mindy lost conscious because\nshe was uhm... really tired.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.NONE+"Seven felt relieved to hear that. He thought Mindy was\nin serious danger.");
		talk.Add (Conversation.SEVEN+"I see.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.SEVEN+"How about you? How are you feeling?");
		talk.Add (".c.i1-3.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CECILIA+"I'm okay. Don't worry about me.");
		talk.Add (".c.i1-3.e"+Conversation.CECILIA_WORRY);
		// CINDY's parenthesized lines run here with CECILIA lines between them. The only command
		// entries nearby carry CECILIA values on 1-3.
		talk.Add (Conversation.CINDY+"(Cecilia, listen carefully. I'm going to unblock the\nteleporter at Entrance Five.)");
		talk.Add (Conversation.CINDY+"(Once I do so, a Contractor and her two Sakuras, Number\n8 and Number 10, will be able to teleport back here.)");
		talk.Add (Conversation.CINDY+"(The Contractor is a powerful coward, her name is Nina\nAletheia and she is Aletheia's nation leader.)");
		talk.Add (Conversation.CINDY+"(Sakura Number 8's given name is Nino. She specializes\nin support magic.)");
		talk.Add (Conversation.CINDY+"(Sakura Number 10's given name is Ren. He specializes\nin sword magic.)");
		talk.Add (Conversation.CECILIA+"(What should I do if they attack me?)");
		talk.Add (Conversation.CINDY+"(Nina won't attack unless she knows for sure she will\nwin.)");
		talk.Add (Conversation.CINDY+"(She knows if she screws up, her entire nation will be\nwiped out.)");
		talk.Add (Conversation.CINDY+"(However, if she knows Mindy is out cold, she'll have an\nadvantage and she will attack.)");
		talk.Add (Conversation.CECILIA+"(Did you put them in here, Master?)");
		talk.Add (Conversation.CINDY+"(More like they walked in here. Nina wants the key's\npower.)");
		talk.Add (Conversation.CINDY+"(The key is the main power source of this dimensional\nworld. This building contains twelve doors in the\nHallway, each leading to a nation's capital city.)");
		talk.Add (Conversation.CINDY+"(It's possible to launch a surprise attack to all twelve\nnations with this key.)");
		talk.Add (Conversation.CECILIA+"(How did you get the key, Master?)");
		talk.Add (Conversation.CINDY+"(I got it from my father.)");
		talk.Add (Conversation.CINDY+"(Now, let us begin.)");
		talk.Add (Conversation.CECILIA+"(All I need to do is tell them Mindy is out cold?)");
		talk.Add (Conversation.CINDY+"(No. Just smile and don't say a word. Let Seven do the\ntalking.)");
		talk.Add (Conversation.CECILIA+"(H-him!? But why.)");
		// Two i1-10 entries for NINA and REN come first, then one m entry each, m1-1 for NINA and
		// m1-2 for REN. Two families can share the i1-10 code before being sent to different
		// codes.
		talk.Add (".c.i1-10.e"+Conversation.NINA_CLUELESS);
		talk.Add (".c.i1-10.e"+Conversation.REN_TOUGH);
		talk.Add (".c.m1-1.e"+Conversation.NINA_NORMAL);
		talk.Add (".c.m1-2.e"+Conversation.REN_TOUGH);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_HAPPY);
		talk.Add (".c.i2-3.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.CINDY+"(You'll see.)");
		talk.Add (Conversation.SEVEN+"Hey guys, what's up!? Long time no see.");
		talk.Add (Conversation.REN+"Heh.");
		talk.Add (".c.i1-1.e"+Conversation.NINA_ANGRY);
		talk.Add (".c.i1-2.e"+Conversation.REN_MAD);
		talk.Add (Conversation.NINA+"Silver haired girl!?");
		talk.Add (Conversation.NONE+"Ren quickly unsheathed his sword.");
		talk.Add (Conversation.REN+"What the hell is she doing here!?");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"Woah! Hey!");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (Conversation.REN+"She's that bitch that destroyed Entrance Six and Entrance\nSeven!");
		talk.Add (".c.i1-3.e"+Conversation.CECILIA_HAPPY);
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_EMBARASSED);
		talk.Add (Conversation.SEVEN+"...");
		talk.Add (".c.i1-1.e"+Conversation.NINA_CLUELESS);
		talk.Add (Conversation.SEVEN+"That can't be true. There's no way she could do\nsomething like that.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_NORMAL);
		talk.Add (".c.i2-3.e"+Conversation.CECILIA_HAPPY);
		talk.Add (Conversation.NINA+"(If we attack her, Mindy and her companions will turn\nagainst us.)");
		talk.Add (Conversation.NINA+"(We're not prepared to fight against the four of them\nyet.)");
		talk.Add (Conversation.NINA+"(If we can get our hands on the key, we can easily win\nthe war. We can launch a surprise attack from within\nand bypass Hysteria's defense and conquer Hysteria.)");
		talk.Add (Conversation.NINA+"(We'll have a direct transport to Hysteria's capital\ncity.)");
		talk.Add (Conversation.NINA+"(Our utmost priority is obtain the key.)");
		talk.Add (Conversation.NINA+"(If Mindy and Minzy is still defending Entrance One, we\ncan kill them now and grab the key. I wonder if they're\nstill at Entrance One.)");
		talk.Add (".c.i1-1.e"+Conversation.NINA_NORMAL);
		talk.Add (Conversation.NINA+"It's fine. I think Seven's right.");
		talk.Add (".c.i2-2.e"+Conversation.REN_TOUGH);
		talk.Add (Conversation.REN+"Are you sure, Princess? I'm a million percent sure it's her.");
		talk.Add (".c.i1-1.e"+Conversation.NINA_DONTCARE);
		talk.Add (Conversation.NINA+"Yes.");
		talk.Add (Conversation.NONE+"Ren shealths his sword.");
		talk.Add (".c.i1-2.e"+Conversation.REN_TOUGH);
		talk.Add (Conversation.REN+"(I see. The Princess is up to something.)");
		talk.Add (Conversation.REN+"I understand.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_SIGH);
		talk.Add (Conversation.SEVEN+"I'm glad.");
		talk.Add (".c.i2-4.e"+Conversation.SEVEN_CLUELESS);
		talk.Add (".c.i1-1.e"+Conversation.NINA_CLUELESS);
		talk.Add (Conversation.NINA+"Where is Mindy and Minzy?");
		talk.Add (Conversation.SEVEN+"Oh, they're resting. They just fought a powerful Spirit.");
		talk.Add (Conversation.SEVEN+"Mindy's out cold. I don't think she's going to wake up\nfor at least a day.");
		talk.Add (".c.i1-1.e"+Conversation.NINA_SURPRISED);
		talk.Add (Conversation.NINA+"(This is perfect!)");
		talk.Add (Conversation.NINA+"(A Sakura is weak when their Master is unconscious.)");
		talk.Add (Conversation.NINA+"(If we strike now, it's a guaranteed victory.)");
		// NINA and REN get m2-10 entries together, and SEVEN gets its own m2-10 just before its
		// last line. CECILIA then keeps code 2-3 to the end.
		talk.Add (".c.m2-10.e"+Conversation.NINA_NORMAL);
		talk.Add (".c.m2-10.e"+Conversation.REN_TOUGH);
		talk.Add (Conversation.NINA+"Ren. Nino. It's time.");
		talk.Add (Conversation.SEVEN+"Where are they going?");
		talk.Add (Conversation.CECILIA+"I think they're going to Mindy's room.");
		talk.Add (".c.m2-10.e"+Conversation.SEVEN_ANGRY);
		talk.Add (Conversation.SEVEN+"OH CRAP!");
		talk.Add (Conversation.NONE+"Seven realized the Princess and the others were hostile\nand chased after them.");
		talk.Add (".c.i2-3.e"+Conversation.CECILIA_TOUGH);
		talk.Add (Conversation.CECILIA+"(Master, the Princess and her two Sakuras are heading\ntowards Mindy.)");
		talk.Add (Conversation.CECILIA+"(It seems Sakura Number 8, Nino, is slightly behind\nthem.)");
		talk.Add (Conversation.CECILIA+"(Should I kill her?)");
		talk.Add (".c.i2-3.e"+Conversation.CECILIA_NORMAL);
		talk.Add (Conversation.CINDY+"(No. Our goal is not to kill Nina or to wipe out their\nnation.)");
		talk.Add (Conversation.CINDY+"(They still have roles to play.)");
		talk.Add (".c.i2-3.e"+Conversation.CECILIA_WORRY);
		talk.Add (Conversation.CECILIA+"(What should I do?)");
		talk.Add (Conversation.CINDY+"(Stay close, but don't get involved.)");
		talk.Add (Conversation.CECILIA+"(Mindy is unconscious, wouldn't she be killed?)");
		talk.Add (Conversation.CINDY+"(If things don't go as planned, we'll erase their memories\nand repeat the today's events.)");
		talk.Add (".c.i2-3.e"+Conversation.CECILIA_NORMAL);
		talk.Add (Conversation.CECILIA+"(Understood.)");
		return talk;
	}

	/// <summary>
	/// Starts with MINZYV1_SAD on 2-1 and brings NINA and REN in with i2-11 entries, each then sent
	/// by an m entry to 2-4 and 2-3. MINZYV1 then moves to 1-1. SEVEN, NINO, CECILIA and CINDY all
	/// speak here without any command entry of their own.
	/// </summary>
	public static List<string> Part30_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i2-1.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"Mindy...");
		// The same two-step shape as the i1-10 entries elsewhere, here with 2-11 followed by m2-4
		// for NINA and m2-3 for REN.
		talk.Add (".c.i2-11.e"+Conversation.NINA_ANGRY);
		talk.Add (".c.i2-11.e"+Conversation.REN_TOUGH);
		talk.Add (".c.m2-4.e"+Conversation.NINA_ANGRY);
		talk.Add (".c.m2-3.e"+Conversation.REN_TOUGH);
		// MINZYV1 changes from code 2-1 to 1-1 together with its value change from SAD to MAD.
		talk.Add (".c.i1-1.e"+Conversation.MINZYV1_MAD);
		talk.Add (Conversation.MINZY+"What's going on!? The Princess? What the hell was\nstupid guy doing? I thought he was keeping watch!?");
		talk.Add (Conversation.SEVEN+"Hey! Let me get through!");
		talk.Add (Conversation.NINO+"No!");
		talk.Add (Conversation.NONE+"Nino punched Seven in the face.");
		talk.Add (Conversation.NONE+"Seven's out cold.");
		talk.Add (Conversation.REN+"Give us the flowers!");
		talk.Add (Conversation.MINZY+"We don't have the flowers!");
		talk.Add (Conversation.REN+"Give us the key!");
		talk.Add (Conversation.MINZY+"We don't have the key! I thought you guys had the key!");
		talk.Add (Conversation.REN+"Don't be silly. If we had the key, we wouldn't be here.");
		talk.Add (Conversation.REN+"I already checked your room thoroughly, it wasn't there.");
		talk.Add (Conversation.REN+"You guys must be carrying it.");
		talk.Add (Conversation.MINZY+"We don't have the key or the flowers!");
		talk.Add (Conversation.REN+"I see. You just have to play dumb, don't you? This is a\nwaste of time. Prepare to die!");
		// REN_MAD goes on 2-3, the code REN was sent to by the m2-3 entry above.
		talk.Add (".c.i2-3.e"+Conversation.REN_MAD);
		talk.Add (Conversation.NONE+"Ren formed an offensive stance.");
		talk.Add (Conversation.MINZY+"(This is bad! Mindy is still unconscious, I can't defend\nmyself!)");
		talk.Add (Conversation.CECILIA+"(Master, Ren is attacking. Should we reset today's event\nnow?)");
		talk.Add (Conversation.CINDY+"(No. I will force Minzy to transform.)");
		talk.Add (Conversation.NONE+"Minzy felt power flowing into her.");
		talk.Add (Conversation.MINZY+"(This feeling! I've felt this before!)");
		return talk;
	}

	/// <summary>
	/// The only scene that uses MINZYV2 values, always on code 1-1 until an i1-11 entry, after
	/// which MINZYV1 values return. NINA alternates between 1-4 and 2-4 and ends with an m1-11
	/// entry. REN, CECILIA and CINDY speak without command entries.
	/// </summary>
	public static List<string> Part31_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-1.e"+Conversation.MINZYV2_MAD);
		talk.Add (".c.i1-4.e"+Conversation.NINA_ANGRY);
		// A NONE narration entry with two \n escapes; it sits between the opening command entries
		// and the first MINZY line.
		talk.Add (Conversation.NONE+"Ren launched an offensive attack. As Ren about was to\nstrike, Minzy transformed into Winged Sakura, the most\nfeared and most powerful form of all Sakuras.");
		talk.Add (Conversation.MINZY+"Die!");
		talk.Add (Conversation.NONE+"Before Ren knew what was coming, Minzy launched a\ncounter attack. Ren flew out of the door and collided\ninto Nino.");
		talk.Add (Conversation.NINA+"Ren! Nino!");
		// From 1-4 at the start, NINA's code goes 2-4, 2-4, 1-4, 2-4, 1-4, 1-4, 2-4 and then m1-11
		// over the rest of the scene.
		talk.Add (".c.i2-4.e"+Conversation.NINA_ANGRY);
		talk.Add (Conversation.NINA+"A Winged Sakura!? You're a Negative Number!?");
		talk.Add (Conversation.NONE+"Nina, caught in surprised, immediately casted a\nprotective barrier.");
		talk.Add (".c.i2-4.e"+Conversation.NINA_SAD);
		talk.Add (".c.i1-1.e"+Conversation.MINZYV2_DONTCARE);
		talk.Add (Conversation.NONE+"Nina was trembling in fear. She didn't know what to do\nnext.");
		talk.Add (Conversation.NINA+"This can't be happening!");
		talk.Add (Conversation.NINA+"(If I cast healing magic on Nino or Ren, the barrier\nwill go down. She'll attack me and I'll die.)");
		talk.Add (".c.i1-4.e"+Conversation.NINA_SAD);
		talk.Add (Conversation.NINA+"(If I don't heal them, they'll die!)");
		talk.Add (".c.i2-4.e"+Conversation.NINA_SAD);
		talk.Add (Conversation.NINA+"(I can break my contracts with them, but I would lose\nmy powers and there's no way I can defeat a Winged\nSakura alone!)");
		talk.Add (Conversation.NINA+"(All three options lead to death! This is bad. This is bad!)");
		talk.Add (".c.i1-4.e"+Conversation.NINA_SAD);
		talk.Add (Conversation.NONE+"Nina realized Cecilia was outside, standing just one meter\naway from Nino. She realized Cecilia could kill\nboth of her Sakuras at this very second.");
		talk.Add (Conversation.NONE+"Nina wanted to drop down on her knees and beg. She\nwanted to cry.");
		talk.Add (Conversation.NINA+"(This can't be the end!)");
		talk.Add (Conversation.NINA+"(I've failed everyone. I've failed my people!)");
		talk.Add (Conversation.NINA+"(There has to be a way out of this!)");
		talk.Add (Conversation.MINZY+"(Crap. There's no way I can sustain this form any longer.)");
		talk.Add (Conversation.MINZY+"(I'll die if I keep this up.)");
		talk.Add (Conversation.MINZY+"(I only had one attack and I only managed to hit Ren.\nGood thing he flew right into Nino and knocked her out.)");
		talk.Add (Conversation.MINZY+"(Only if that stupid Princess wasn't such a coward and\nstood closer to Ren, I could've took all three of them\nout.)");
		talk.Add (Conversation.MINZY+"(This is bad. If I transform back now, she'll kill me.)");
		talk.Add (Conversation.CECILIA+"(Master, what are your orders? Do you want me to kill\nthem?)");
		talk.Add (Conversation.CINDY+"(No, Cecilia. We're not killing anyone. Do you have the\nkeys on you?)");
		talk.Add (Conversation.CECILIA+"(The fake one you gave me? Yes.)");
		talk.Add (Conversation.CINDY+"(That key is one time use. It will disappear after it\nleaves this world. I want you to heal Nino so she doesn't\ndie and then paralyze her.)");
		talk.Add (Conversation.NONE+"Cecilia began to walk towards Nino.");
		talk.Add (Conversation.NINA+"N-no! No! Please!");
		talk.Add (Conversation.NONE+"Nina began to cry and begged for forgiveness. She felt\nlike she was about to die.");
		talk.Add (Conversation.NONE+"Cecilia gently held Nino, wrapping her left arms around\nNino's back, holding onto Nino's upper left arm, and\nbegan to cast a Healing spell.");
		talk.Add (".c.i1-1.e"+Conversation.MINZYV2_MAD);
		talk.Add (Conversation.MINZY+"What the hell are you doing, Cecilia!?");
		talk.Add (Conversation.NINA+"You're helping us!?");
		talk.Add (".c.i1-1.e"+Conversation.MINZYV2_SIGH);
		talk.Add (Conversation.NONE+"Nina's brief moment of relief and Minzy's brief moment\nof anxiety was shattered immediately as Cecilia began\nto cast a paralyze spell.");
		talk.Add (".c.i1-1.e"+Conversation.MINZYV2_DONTCARE);
		talk.Add (Conversation.NINA+"What do you plan to do with Nino!?");
		talk.Add (Conversation.CECILIA+"(Master, Nino is healed and paralyzed.)");
		talk.Add (Conversation.CINDY+"(Good. Now drop the fake key on the ground, cast a\nsmoke spell to block their vision, and meet me at\nEntrance Five. Bring Nino with you.)");
		talk.Add (Conversation.CECILIA+"(Are we holding Nino hostage?)");
		talk.Add (Conversation.CINDY+"(Yes. I'm interested in seeing what that coward Princess\nwill do next.)");
		talk.Add (Conversation.CECILIA+"(What if she attacks Minzy?)");
		talk.Add (Conversation.CINDY+"(I'll erase their memories, we'll repeat the event, and\nwe'll pick a different path. Now, go.)");
		talk.Add (Conversation.CECILIA+"(Understood.)");
		talk.Add (Conversation.NONE+"Cecilia began to cast a smoke spell. Shortly afer, she\ndropped the fake key, picked up Nino, and walked\ntowards the Sakura Platform.");
		talk.Add (Conversation.NINA+"Nino!? Nino?");
		talk.Add (Conversation.NONE+"The smoke began to clear.");
		talk.Add (".c.i1-4.e"+Conversation.NINA_SURPRISED);
		talk.Add (Conversation.NINA+"(She took Nino!? What's that? The key!?)");
		talk.Add (Conversation.MINZY+"(This is really bad. Without Cecilia, I'm dead if she finds\nout I don't have enough power to do anything.)");
		talk.Add (Conversation.MINZY+"(I can only sustain this form for a few more seconds!)");
		talk.Add (Conversation.MINZY+"(Okay. I hope this works.)");
		talk.Add (Conversation.MINZY+"Princess.");
		talk.Add (".c.i2-4.e"+Conversation.NINA_SURPRISED);
		talk.Add (Conversation.NONE+"With fear, she quickly turned around and look at Minzy.");
		talk.Add (Conversation.MINZY+"Leave or die. You have five seconds.");
		talk.Add (".c.m1-11.e"+Conversation.NINA_SURPRISED);
		talk.Add (Conversation.NONE+"Nina was in greater fear than she ever was. It felt like her\nlife was a ticking clock. She quickly dropped her barrier\nand ran towards Ren.");
		talk.Add (Conversation.NINA+"Heal!");
		talk.Add (Conversation.NONE+"Ren coughed and regained conscious. Nina quickly picked\nup the key.");
		talk.Add (Conversation.NINA+"Let's go, Ren.");
		talk.Add (Conversation.REN+"Princess...");
		talk.Add (".c.i1-1.e"+Conversation.MINZYV2_MAD);
		talk.Add (Conversation.MINZY+"(Oh crap! She has the key.)");
		talk.Add (Conversation.MINZY+"(Gaah! There's nothing I can do about it.)");
		talk.Add (Conversation.MINZY+"TRANSFORMATION!");
		// The MINZYV2_MAD value is issued on 1-11, and the very next entry puts MINZYV1_SIGH on
		// 1-1. The switch between the two value families happens across these two consecutive
		// entries, placed after the "TRANSFORMATION!" line.
		talk.Add (".c.i1-11.e"+Conversation.MINZYV2_MAD);
		talk.Add (".c.i1-1.e"+Conversation.MINZYV1_SIGH);
		talk.Add (Conversation.MINZY+"That was close.");
		talk.Add (".c.i2-1.e"+Conversation.MINZYV1_SAD);
		talk.Add (Conversation.MINZY+"Mindy, I did my best. Please come back to me.");
		// The last command entry puts MINZYV1_SLEEPY on m2-10, and only a NONE line follows it.
		talk.Add (".c.m2-10.e"+Conversation.MINZYV1_SLEEPY);
		talk.Add (Conversation.NONE+"Minzy passed out beside Mindy.");
		return talk;
	}
	
	/// <summary>
	/// Covers two families, REN on 1-2 and NINA on 1-4. NINA moves to 2-4 and back to 1-4, REN
	/// alternates MAD and SAD on 1-2, and the list ends on a NONE line.
	/// </summary>
	public static List<string> Part32_ChapterTwo(){
		List<string> talk = new List<string> ();
		//---------1---------
		talk.Add (".c.r");
		talk.Add (".c.i1-2.e"+Conversation.REN_SAD);
		talk.Add (".c.i1-4.e"+Conversation.NINA_SAD);
		talk.Add (Conversation.REN+"Princess, where is Nino?");
		talk.Add (".c.i2-4.e"+Conversation.NINA_SAD);
		talk.Add (Conversation.NINA+"...");
		talk.Add (Conversation.NINA+"Nino is no longer one of us.");
		talk.Add (".c.i1-2.e"+Conversation.REN_MAD);
		talk.Add (Conversation.REN+"What!?");
		talk.Add (Conversation.NINA+"She is dead.");
		talk.Add (".c.i1-2.e"+Conversation.REN_SAD);
		talk.Add (Conversation.REN+"How? But we're still alive!");
		talk.Add (Conversation.NINA+"I broke my contract with Nino.");
		// Four NONE narration entries in a row with no command entries among them; all four follow
		// the NINA_SAD and REN_SAD values set above.
		talk.Add (Conversation.NONE+"Breaking a contract results its Master to age ten years\nin the next three days and lose all powers gained\nfrom the Sakura instantly.");
		talk.Add (Conversation.NONE+"In return, the Master no longer shares the same fate as\ntheir Sakura. The Sakura is given independence and\na life span of three days.");
		talk.Add (Conversation.NONE+"Sakuras without a Master are knowned as Abandoned\nNumbers or Abandoned Sakuras.");
		talk.Add (Conversation.NONE+"Once three days has passed, the Sakura will turn into\na cherry blossom pedal and disappear from the world.");
		talk.Add (Conversation.REN+"But Princess...");
		talk.Add (Conversation.NINA+"What's done is done. I have the key. Let us return to\nAletheia and prepare for war.");
		talk.Add (".c.i1-2.e"+Conversation.REN_MAD);
		talk.Add (".c.i1-4.e"+Conversation.NINA_SAD);
		talk.Add (Conversation.REN+"I shall kill every Hysteria citizens I see and avenge Nino.");
		talk.Add (Conversation.NONE+"Nina opened the door to Aletheia and returned home\nwith Ren.");
		return talk;
	}
}
