/*
 * Supplies chapter three's scripted text through static builder methods, one per scene part. Each
 * method creates a new List<string>, appends entries with Add and returns it. Entries are either
 * dot-prefixed directives or dialogue lines. The directives are ".c.r", ".bChangeBGMEndDemo", or
 * ".c." with i or m, two hyphen-separated numbers and ".e", followed by a Conversation expression
 * constant. A dialogue line is a Conversation speaker constant with text appended. List<string>
 * keeps insertion order, so the Add sequence is exactly what the caller receives. With no fields,
 * calls share no state and may run in any order; only Part32_ChapterThree also reads game
 * settings.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static and field-free, so nothing is cached between calls. Each part method rebuilds its list
/// from string literals and Conversation constants every time it runs, and callers can hold or edit
/// returned lists independently. Part methods never call one another; the caller picks a scene by
/// choosing the method.
/// </summary>
public static class ChapterThreeScripts
{
	/// <summary>
	/// Builds the chapter's opening morning scene as 63 entries, ending with Seven's line about
	/// Nino. It mixes ".c.i" and ".c.m" expression directives, dialogue for MINDY, MINZY, SEVEN and
	/// the QMARK speaker, NONE lines and one ".bChangeBGMEndDemo" directive. That covers every
	/// entry shape the later parts reuse.
	/// </summary>
	public static List<string> Part1_ChapterThree()
	{
		// Created fresh on each call, so the caller owns it outright: clearing or appending to it
		// cannot change what a later call returns, and this method keeps no reference after
		// returning.
		List<string> list = new List<string>();
		// Every part method except Part21_ChapterThree adds ".c.r" as its very first entry, ahead
		// of any expression directive or dialogue. When inserting entries at the top of a part,
		// put them after this one so that layout is kept.
		list.Add(".c.r");
		// A directive is a fixed prefix concatenated directly with a Conversation constant, with
		// no separator added here. This one yields ".c.i2-1.e" immediately followed by the value
		// of MINDYV1_SLEEPY. The two prefix numbers are written literally in each entry and vary
		// between parts, so copying a directive from one part to another also copies its numbers.
		list.Add(".c.i2-1.e" + Conversation.MINDYV1_SLEEPY);
		// Dialogue entries reverse the directive layout: the speaker constant comes first and the
		// text is appended after it. NONE is the prefix for lines no character speaks, such as
		// this time marker and the many action descriptions later in the chapter.
		list.Add(Conversation.NONE + "The next morning.");
		// Directives and dialogue share one flat list, so a directive's position among the
		// dialogue lines is its only link to them. Here the MINDYV1 constant changes from SLEEPY
		// to HAPPY between the NONE line and Mindy's first spoken line; moving the entry past that
		// line changes where the change falls in the sequence.
		list.Add(".c.i2-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Wow, I slept like a baby!");
		list.Add(Conversation.MINZY + "Mmm...");
		list.Add(".c.i2-1.e" + Conversation.MINDYV1_EMBARASSED);
		list.Add(Conversation.MINDY + "Haha. Minzy is so cute when she's sleeping.");
		list.Add(Conversation.SEVEN + "*Snore*");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "Eeh!?");
		list.Add(".c.m1-3.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Oh, it's just Seven.");
		list.Add(".c.m1-3.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINDY + "W-wait. What!?");
		// Long texts embed explicit \n breaks, so wrapping is fixed inside the literal. Rewording
		// a line means moving the \n by hand, since nothing in this class re-wraps text; this
		// entry gives two rows.
		list.Add(Conversation.NONE + "Mindy threw her left shoe. It landed right on Seven's\nface.");
		list.Add(".c.i1-3.e" + Conversation.MINDYV1_EMBARASSED);
		list.Add(Conversation.MINDY + "Oops... Hehe.");
		list.Add(Conversation.NONE + "Seven flew right up and quickly formed an amateur\nfighting stance.");
		list.Add(Conversation.SEVEN + "WHAT THE HELL!?");
		list.Add(Conversation.SEVEN + "Huh?");
		// A ".c.i" directive followed at once by a ".c.m" directive carrying the same constant, as
		// with SEVEN_CLUELESS here, recurs throughout the chapter, including for CECILIA_HAPPY.
		// When reusing it, copy both strings and keep them adjacent and in this order.
		list.Add(".c.i2-11.e" + Conversation.SEVEN_CLUELESS);
		list.Add(".c.m2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.NONE + "Seven scratched his head and walked towards Mindy.");
		list.Add(Conversation.SEVEN + "What the hell happened?");
		list.Add(".c.i1-3.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Uhmm... I think you bumped your head.");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Seriously?");
		list.Add(Conversation.NONE + "Seven noticed Mindy was wearing one shoe.");
		list.Add(".c.i1-3.e" + Conversation.MINDYV1_EMBARASSED);
		list.Add(Conversation.SEVEN + "Mindy, seriously. I'm concerned about your sense of\nfashion. Why are you only wearing one shoe?");
		list.Add(Conversation.MINDY + "Oh, uhmm... it's a habit.");
		list.Add(".c.i1-3.e" + Conversation.MINDYV1_HAPPY);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Man, what the hell did I do last night? My face hurts.");
		// Here the pairing is ".c.i1-10.e" then ".c.m1-1.e" with MINZYV1_SLEEPY. The same two
		// prefixes, back to back with one shared constant, reappear in Part4, Part14 and Part30
		// with MINDYV1 constants.
		list.Add(".c.i1-10.e" + Conversation.MINZYV1_SLEEPY);
		list.Add(".c.m1-1.e" + Conversation.MINZYV1_SLEEPY);
		list.Add(Conversation.MINDY + "Haha.");
		list.Add(".c.i2-3.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.SEVEN + "Look who decided to wake up.");
		list.Add(Conversation.MINDY + "Good morning, Minzy!");
		list.Add(Conversation.MINZY + "Good m-morning...");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(".c.i2-3.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		// The only ".b" directive in the file. Each of its occurrences, here and in later parts,
		// is immediately followed by a QMARK "Alert! Alert!" entry, so keep the two together when
		// moving either.
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.SEVEN + "Seriously? Already?");
		list.Add(Conversation.QMARK + "Entrances Three and Five are under attack!");
		list.Add(Conversation.MINDY + "Minzy, are you ready!? Let's go!");
		// Two ".c.m1-11.e" directives in a row, one per character constant, come between Mindy's
		// call and Minzy's answer. The same back-to-back pattern with ".c.m2-10.e" follows many
		// later alerts, and which character comes first differs between parts.
		list.Add(".c.m1-11.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "O-okay!");
		list.Add(Conversation.NONE + "Mindy quickly grabbed her shoe as she ran out.");
		list.Add(".c.i1-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINDY + "Seven, can you keep watch for us?");
		list.Add(Conversation.SEVEN + "Sure.");
		list.Add(".c.i1-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "...");
		list.Add(Conversation.SEVEN + "Wait a minute...");
		list.Add(".c.i1-4.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "My face hurts because Nino punched me!");
		return list;
	}
	
	/// <summary>
	/// Builds a ten-entry scene with no ".c.m" or ".b" directive. After ".c.r" it sets one MINDYV1
	/// and one MINZYV1 expression, then changes only Mindy's. It re-adds ".c.i1-1.e" first with
	/// SIGH and then with HAPPY, each directly before the MINDY line it precedes.
	/// </summary>
	public static List<string> Part2_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.MINDY + "We did it!");
		list.Add(Conversation.MINZY + "Easy peasy!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(Conversation.MINDY + "Right...");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Let's go try our new Spirit!");
		list.Add(Conversation.MINZY + "Okay!");
		return list;
	}
	
	/// <summary>
	/// Builds a six-entry scene. MINZYV1_HAPPY is set by ".c.i2-4.e" and repeated through
	/// ".c.m1-11.e" before Minzy says she'll wait outside. Part13_ChapterThree has the same shape
	/// with NORMAL constants, but there the ".c.m1-11.e" entry comes after that line instead.
	/// </summary>
	public static List<string> Part3_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.MINZY + "Okay. I'll wait outside.");
		list.Add(Conversation.MINDY + "Okay.");
		return list;
	}
	
	/// <summary>
	/// Builds an 18-entry scene in which Seven brings up Nino. Three characters' expressions are
	/// set before any dialogue, including the ".c.i1-10.e"/".c.m1-1.e" pair for MINDYV1_NORMAL. The
	/// part ends on a NONE line rather than a spoken one.
	/// </summary>
	public static List<string> Part4_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		list.Add(".c.i1-3.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.i1-10.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.m1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.SEVEN + "Nino punched me in the face yesterday!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINDY + "Nino?");
		list.Add(".c.i2-3.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "Yeah, Nino!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Oh, right. You were out cold after defending Entrance\nTwo last night.");
		list.Add(Conversation.NONE + "Mindy suddenly recalled yesterday's events.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINDY + "What happened last night after I lost conscious!?");
		list.Add(Conversation.SEVEN + "Well...");
		list.Add(Conversation.NONE + "Seven and Minzy began to fill Mindy in on what\nhappened last night.");
		return list;
	}
	
	/// <summary>
	/// Builds the longest part, 114 entries: the Cecilia revelation, a ".bChangeBGMEndDemo" alert
	/// block and Seven's closing lines. It is the first part to add CECILIA and CINDY dialogue and
	/// CECILIA_HAPPY/CECILIA_WORRY directives. Later parts reuse those constants with different
	/// directive numbers.
	/// </summary>
	public static List<string> Part5_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i2-3.e" + Conversation.SEVEN_SAD);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_CRY);
		list.Add(Conversation.MINDY + "I'm sorry, Minzy! I didn't know!");
		list.Add(Conversation.MINZY + "It's okay.");
		list.Add(Conversation.MINZY + "You were exhuasted after defending Entrance Two\nagainst that powerful Spirit.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
		// This MINDY entry carries two \n breaks and so three rows of text. Splitting it into
		// separate Add calls would change the entry count and insert boundaries the single string
		// does not have.
		list.Add(Conversation.MINDY + "No I wasn't! I was perfectly fine! Someone gave me a\nmassive amount of Energy. It was more than I could\nhandle.");
		list.Add(Conversation.MINZY + "But the only ones there was me and Cecilia...");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "It was Cecilia!");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINZY + "But that shouldn't be possible.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINZY + "Unless she's a Negative Number and used the spell,\nForbidden Energy Transfer.");
		list.Add(Conversation.MINZY + "But that spell is suicidal, no one would use it in battle.");
		list.Add(Conversation.MINZY + "...");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "That's why she looked all pale and out of Energy all the\nsudden! She used the spell on you, Mindy!");
		// Cecilia is brought in with ".c.i2-11.e" followed directly by ".c.m2-4.e" on
		// CECILIA_HAPPY. Part9, Part11, Part14, Part17, Part19 and Part21 instead use ".c.i1-11.e"
		// before the same ".c.m2-4.e". The first number therefore depends on the part and should
		// be taken from the part being matched.
		list.Add(".c.i2-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINDY + "Cecilia!?");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINZY + "Who else? A ghost?");
		list.Add(Conversation.MINDY + "Mindy raised her right arm and pointed her index finger\ntowards Cecilia.");
		list.Add(Conversation.MINDY + "N-no! She's right there!");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "She's what!?");
		list.Add(".c.i1-3.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "What the hell! Where did you come from!?");
		list.Add(Conversation.CECILIA + "Hello!");
		list.Add(Conversation.MINZY + "What are you doing here!?");
		list.Add(Conversation.NONE + "Seven quickly formed an amateur fighting stance.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.SEVEN + "You wanna fight!?");
		// Cecilia's expression changes here through ".c.m2-4.e", the prefix that introduced her,
		// while later in this part it changes through ".c.i2-4.e". Both prefixes carry CECILIA
		// constants, so the choice is made per entry, not per character.
		list.Add(".c.m2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(".c.i1-3.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.CECILIA + "I'm not here to fight.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "I'm here to deliver a message from my master.");
		list.Add(Conversation.MINDY + "Your Master?");
		list.Add(Conversation.CECILIA + "Yes!");
		list.Add(Conversation.CECILIA + "Nina and Ren has returned to Aletheia.");
		list.Add(Conversation.MINZY + "They took the key with them!?");
		list.Add(Conversation.CECILIA + "It's a fake key. The key disappears after it leaves this\nworld.");
		list.Add(Conversation.MINDY + "There are fake keys!?");
		list.Add(Conversation.SEVEN + "Wait... you only mentioned the Princess and Ren. What\nabout Nino?");
		list.Add(Conversation.CECILIA + "She's with us.");
		list.Add(Conversation.SEVEN + "Why's she with you!?");
		list.Add(Conversation.CECILIA + "We took her last night as we were planning to use her\nas a hostage.");
		list.Add(Conversation.SEVEN + "The Princess ditched her!?");
		list.Add(Conversation.CECILIA + "We knew Nina was a coward, but we didn't suspect she\nwould actually ditch her.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINDY + "That's so mean...");
		list.Add(Conversation.MINZY + "If you were to kill Nino right now, wouldn't the Princess\nand Ren die?");
		list.Add(Conversation.MINZY + "Why would the Princess be that careless?");
		list.Add(Conversation.CECILIA + "I see. This isn't public information, so I will enlighten you.");
		list.Add(Conversation.CECILIA + "It's top secret information after all.");
		list.Add(Conversation.CECILIA + "Only the nation leaders, people with authority, and\nselective few knows this information.");
		list.Add(Conversation.CECILIA + "A contract can be broken.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINZY + "What!?");
		list.Add(Conversation.CECILIA + "Only the Contractor may break the contract.");
		list.Add(Conversation.CECILIA + "By doing so, the Contractor will age ten years within the\nnext three days and lose all powers gained from forming a\ncontract with the Sakura.");
		list.Add(Conversation.CECILIA + "That means if we kill Nino, Nina won't die. They no\nlonger share the same fate.");
		list.Add(Conversation.MINZY + "Something like that is possible!?");
		list.Add(Conversation.CECILIA + "Unfortunately for Nino, she'll die in three days.");
		list.Add(Conversation.SEVEN + "Why does she have to die!?");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(Conversation.CECILIA + "Her master abandoned her. Unfortunately, that's the\ncruel fate of Sakuras. Abandoned Sakuras only have a\nlife span of three days.");
		list.Add(Conversation.CECILIA + "Our fate is to be used and be thrown away.");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Do you see why this information is kept hidden from\npublic knowledge?");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(Conversation.CECILIA + "If this information had gone public, Masters would use\nSakuras as tools. In a sense of danger, they can just break\nthe contract and live.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINZY + "...");
		list.Add(Conversation.SEVEN + "...");
		list.Add(Conversation.MINDY + "How do you break a contract?");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Unfortunately, we cannot disclose that information.");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		// CINDY lines are written with their text in parentheses. CINDY has no ".c." directive
		// anywhere in this file, only dialogue, so no expression entry needs to accompany this
		// line.
		list.Add(Conversation.CINDY + "(Cecilia, that is enough. Return to me at once.)");
		list.Add(Conversation.CECILIA + "(Yes, Master.)");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "That is all for now! Oh, and congratulations on your new\nSpirit. You'll need it. Hehe.");
		// This ".c.m1-11.e" entry comes directly before Cecilia's parting line. The same string,
		// with CECILIA_HAPPY, recurs in later parts ahead of her "Until next time!", "Good luck!"
		// or "See you tomorrow!" lines.
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Bye! Have fun defending the next attack. Don't die!");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Wait!");
		list.Add(".bChangeBGMEndDemo");
		// Two consecutive QMARK lines form the alert: first the alarm, then which entrance. The
		// same pair follows ".bChangeBGMEndDemo" in most later parts.
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.MINZY + "Gaah!");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINDY + "Come on, Minzy. Let's go.");
		list.Add(Conversation.MINZY + "...");
		list.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "...");
		list.Add(Conversation.SEVEN + "Something bothering you, Minzy?");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "N-no! Shut up, shut up, SHUT UP!");
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Sorry for asking! Man. That temper.");
		list.Add(Conversation.SEVEN + "I wonder how's Nino holding up.");
		list.Add(Conversation.SEVEN + "I hope she's okay. I feel sorry for her.");
		return list;
	}
	
	/// <summary>
	/// Builds a 28-entry scene between Mindy and Minzy with no SEVEN, CECILIA or alert entries;
	/// only MINDYV1 and MINZYV1 constants appear. A single ".c.m1-3.e" directive for Mindy sits
	/// among the ".c.i" ones shortly before her first "Minzy..." line.
	/// </summary>
	public static List<string> Part6_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINDY + "What's wrong, Minzy?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(".c.i1-4.e" + Conversation.MINZYV1_EMBARASSED);
		list.Add(Conversation.MINZY + "I-It's nothing.");
		list.Add(".c.m1-3.e" + Conversation.MINDYV1_SAD);
		list.Add(".c.i1-4.e" + Conversation.MINZYV1_CRY);
		list.Add(Conversation.MINDY + "Minzy...");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_CRY);
		// This NONE literal holds two \n breaks, so one entry carries three rows; the \n positions
		// are the only wrapping applied to it.
		list.Add(Conversation.NONE + "Minzy, feeling discomfort, quickly turned around and\nhugged Mindy while her tears were uncontrollably flowing\ndown her cheeks.");
		list.Add(Conversation.MINDY + "M-minzy!? What's wrong!?");
		list.Add(Conversation.MINZY + "Would you ever abandon me?");
		list.Add(".c.i1-3.e" + Conversation.MINDYV1_CRY);
		list.Add(Conversation.NONE + "Mindy's tears began to flow down her cheeks.");
		list.Add(Conversation.MINDY + "I would never! I would rather die than abandon you,\nMinzy!");
		list.Add(Conversation.MINZY + "You really, really mean it?");
		list.Add(Conversation.MINDY + "I really, really mean it!");
		list.Add(Conversation.MINZY + "Promise me you'll never break our contract or abandon\nme!");
		list.Add(Conversation.MINDY + "I promise I'll never break our contract or abandon you!");
		list.Add(Conversation.MINDY + "We'll be together forever and ever.");
		list.Add(Conversation.MINZY + "Forever and ever?");
		list.Add(Conversation.MINDY + "Forever and ever until the day we die.");
		list.Add(Conversation.MINZY + "Mindy...");
		list.Add(Conversation.MINDY + "Minzy...");
		list.Add(Conversation.NONE + "They continued to share their tears until they no longer\nfelt discomfort.");
		list.Add(Conversation.NONE + "They linked arms and walked towards to the teleporter.");
		return list;
	}
	
	/// <summary>
	/// Builds a 63-entry scene in which Seven delivers news and Mindy decides to help Nino, closing
	/// with an alert and Seven's aside. Minzy's ".c.i1-2.e" with MINZYV1_NORMAL is added both in
	/// the opening block and again before her first reply. A directive string may therefore appear
	/// twice in one part.
	/// </summary>
	public static List<string> Part7_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Welcome back, ladies.");
		list.Add(Conversation.SEVEN + "I have good news and bad news. What would you like to\nhear first?");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "Bad news.");
		list.Add(Conversation.MINDY + "Good news!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "You know what? Forget it.");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "The bad news is Cecilia was here.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Why was she here!?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Minzy, at least me let say the good news.");
		list.Add(Conversation.MINZY + "Hurry up!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Nino is still alive.");
		list.Add(Conversation.MINZY + "How's that good news!?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Man, I don't know. I just repeated what Cecilia told me.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(Conversation.MINZY + "Was there anything else?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Nope. That's it.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINZY + "We couldn't even use any of those information.");
		list.Add(Conversation.MINZY + "Next time, when she comes, ask her about the location\nof the key.");
		list.Add(Conversation.MINZY + "We don't care about the real key. A fake one is good\nenough. We just want to get back to Hysteria.");
		list.Add(Conversation.SEVEN + "Sure. Leave it to me.");
		list.Add(Conversation.MINDY + "Guys... I think we should save her.");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "What!? Have you lost your mind, Mindy? She's our enemy.");
		list.Add(Conversation.MINZY + "Who cares about her!");
		list.Add(Conversation.MINDY + "B-but...");
		list.Add(Conversation.MINZY + "She's going to die in three days anyways. Who cares.");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINDY + "I care!");
		list.Add(Conversation.MINZY + "...");
		list.Add(Conversation.MINDY + "Let's find a way to save her! Come on, Minzy.");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINZY + "Maybe I wasn't clear. I said she can't live longer than\nthree days! Why do you want to save someone that's\ndestined to die? You can't change fate.");
		list.Add(Conversation.MINDY + "I-I just want her to enjoy her last three days of life!");
		list.Add(Conversation.MINDY + "If we can help, we should help! It's the least we can do.");
		list.Add(Conversation.MINDY + "I know we cant change her fate, but if we can at least\nmake her happy for the remaining time she has, it's\nworth it!");
		list.Add(Conversation.MINZY + "Fine! Do whatever you want.");
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINDY + "Seven, tell Cecilia we want to save Nino.");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Sure.");
		// Both characters get ".c.m2-10.e" back to back after the alert, Minzy's first here. Part9
		// puts Mindy's first, so the order of the two entries is set per part as written.
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINDY + "Let's go, Minzy!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Man, how did I end up being the messenger?");
		return list;
	}
	
	/// <summary>
	/// Builds an eight-entry scene with no alert. MINDYV1_MAD is set with ".c.i1-4.e" and, after
	/// Minzy's ".c.i1-1.e" entry, repeated through ".c.m1-11.e" before Mindy speaks.
	/// </summary>
	public static List<string> Part8_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-4.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i1-1.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.m1-11.e" + Conversation.MINDYV1_MAD);
		list.Add(Conversation.MINDY + "Come on, Minzy! We have to save her!");
		list.Add(Conversation.MINZY + "I was just joking...");
		list.Add(Conversation.MINZY + "It's not like we know where she is anyways.");
		list.Add(Conversation.MINZY + "What are the chances of Cecilia actually telling us.");
		return list;
	}
	
	/// <summary>
	/// Builds a 48-entry scene: Seven's report, an alert, then Seven alone with Cecilia while CINDY
	/// speaks once in parentheses. It ends on a NONE line saying Seven's memory is restored. Here
	/// the alert block splits Seven's sentence, so ".bChangeBGMEndDemo" sits between two of his
	/// lines rather than after the conversation.
	/// </summary>
	public static List<string> Part9_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.MINDY + "Seven, any news!?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "What would you like to hear first? The good news or--");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "It doesn't matter!");
		list.Add(Conversation.SEVEN + "Alright. Let's start with the good news.");
		list.Add(Conversation.SEVEN + "The good news is she'll release Nino if you guys can\nsuccessfully defend Entrance Three for the next twelve\nattacks.");
		list.Add(Conversation.SEVEN + "The bad news is--");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.SEVEN + "You'll only get a five minute break after each attack.");
		list.Add(Conversation.MINZY + "What!?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINZY + "We're not going to last!");
		list.Add(Conversation.MINZY + "It takes like five minutes to teleport here!");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.m2-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINZY + "This is so stupid.");
		// After the ".c.m2-10.e" entries and Seven's ".c.m2-2.e", Seven's directives switch to
		// ".c.i1-2.e". Part11, Part14, Part17, Part19 and Part21 repeat this before Cecilia enters
		// with ".c.i1-11.e".
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Well?");
		list.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "We will keep our promise. We will answer one\nquestion for each attack she successfully defends.");
		list.Add(Conversation.CECILIA + "What question would you like to ask this time?");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Who is your Master?");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(Conversation.CECILIA + "(Master, should I tell him?)");
		list.Add(Conversation.CINDY + "(Hmm... It's fine.)");
		// The only CECILIA_NORMAL entry in the file; Cecilia's other expression entries use HAPPY
		// or WORRY.
		list.Add(".c.i2-4.e" + Conversation.CECILIA_NORMAL);
		list.Add(Conversation.CECILIA + "Very well. If you tell this to Minzy or Mindy, we will\nerase all your memories and we will repeat this cycle\nagain.");
		list.Add(Conversation.CECILIA + "My master is Cindy Akumori.");
		list.Add(Conversation.SEVEN + "Akumori!?");
		list.Add(Conversation.CECILIA + "She is Mindy's sister and also your childhood friend.");
		list.Add(Conversation.SEVEN + "What!?");
		list.Add(Conversation.CECILIA + "To save time, we will recover your lost memories of\nCindy Akumori.");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Until next time!");
		list.Add(Conversation.SEVEN + "...");
		list.Add(Conversation.NONE + "Seven's memory of Cindy Akumori has been restored.");
		return list;
	}
	
	/// <summary>
	/// Builds a ten-entry exchange between Mindy and Minzy only, with no ".c.m" or ".b" directive.
	/// Each expression is set once at the top and changed once more, and both changes are placed
	/// together before Minzy's reply.
	/// </summary>
	public static List<string> Part10_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINDY + "Is it just me or is this getting harder?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.MINZY + "Easy peasy.");
		list.Add(Conversation.MINZY + "It's only going to get harder from now on.");
		list.Add(Conversation.MINDY + "Yeah, I know. Let's hurry before the next attack.");
		list.Add(Conversation.MINZY + "Okay.");
		return list;
	}
	
	/// <summary>
	/// Builds a 57-entry scene: Seven congratulates the pair, an alert sends them off, and Cecilia
	/// explains the Training Grounds to Seven. It closes with a six-line SEVEN monologue under one
	/// SEVEN_SIGH directive.
	/// </summary>
	public static List<string> Part11_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
		list.Add(Conversation.SEVEN + "Congratulations! Only eleven more attacks to go.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Thanks!");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINZY + "Where's the key! You forgot to tell us!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "The key is with Cecilia.");
		list.Add(Conversation.MINZY + "She has it!?");
		list.Add(Conversation.MINZY + "Well, I guess it's no surprise.");
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.MINZY + "Gaah!");
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.m2-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINDY + "Let's go, Minzy!");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "...");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_NORMAL);
		list.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "What would you like to ask next?");
		list.Add(Conversation.SEVEN + "Why are you forcing us to repeat this cycle over and\nover again?");
		list.Add(Conversation.CECILIA + "(Master, should I tell him the real reason why?)");
		list.Add(Conversation.CINDY + "(It's fine.)");
		list.Add(Conversation.CECILIA + "This dimensional world is known as Akumori's Training\nGrounds.");
		list.Add(Conversation.CECILIA + "Mindy and Cindy's father created this world for the sole\npurpose of training his descendants.");
		list.Add(Conversation.CECILIA + "Cindy and I have gone through exactly what Mindy and\nMinzy is going through right now.");
		list.Add(Conversation.CECILIA + "All nation leaders have the power to detect the presence\nof weak Negative Numbers.");
		list.Add(Conversation.CECILIA + "If Mindy and Minzy were to roam around in the city,\nthe nation leader would detect their presence.");
		list.Add(Conversation.CECILIA + "They are nowhere strong enough to defend against any\nhigh ranking Contractors.");
		list.Add(Conversation.CECILIA + "Until Mindy and Minzy becomes undetectable, they are\nforbidden to leave the Training Grounds.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "All this just to help Mindy and Minzy get stronger, but I\nstill have no idea why Nino or I'm here.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.CECILIA + "Nino is here because she was abandoned by her master,\nas you already know. We did not expect this to happen.");
		list.Add(Conversation.CECILIA + "You on the other hand, were chosen by Cindy.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Man, why me?");
		list.Add(Conversation.SEVEN + "I don't even have Sakura.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.CECILIA + "You did after all help Mindy and Minzy defend\nEntrance One and broke the cycle.");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Until next time!");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "This makes me want to form a contract with a Sakura.");
		list.Add(Conversation.SEVEN + "But man, what if my Sakura turns out to be a dude?");
		list.Add(Conversation.SEVEN + "Just thinking about kissing a dude is giving me the\ncreeps.");
		list.Add(Conversation.SEVEN + "I don't want to get stuck with a male Sakura forever.\nI wanna like, you know--");
		list.Add(Conversation.SEVEN + "Screw it. Sakura virgin for life until I can guarantee a\nfemale Sakura.");
		list.Add(Conversation.SEVEN + "Until then, I'll rely on my awesome martial arts.");
		return list;
	}
	
	/// <summary>
	/// Builds four entries: ".c.r", one ".c.i" directive per character and a single MINZY line.
	/// </summary>
	public static List<string> Part12_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "Come on, let's hurry!");
		return list;
	}
	
	/// <summary>
	/// Builds six entries. ".c.m1-11.e" for Minzy comes after her line and before Mindy's reply;
	/// Part3_ChapterThree places the matching entry before Minzy's line.
	/// </summary>
	public static List<string> Part13_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "I'll wait outside.");
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINDY + "Okay.");
		return list;
	}
	
	/// <summary>
	/// Builds a 38-entry scene that opens with four expression directives and then the ".b"
	/// directive, so the first dialogue is the QMARK alarm. Seven then questions Cecilia, and the
	/// part ends on three NONE lines.
	/// </summary>
	public static List<string> Part14_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-10.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.m1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.MINDY + "I'm ready!");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_SIGH);
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_HAPPY);
		list.Add(".c.m2-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINZY + "Okay. Let's go.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "...");
		list.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "What would you like to ask this time?");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Why erase Mindy and Minzy's memories?");
		list.Add(Conversation.SEVEN + "It doesn't make sense. People learn from their own\nmistakes.");
		list.Add(Conversation.SEVEN + "Erasing their memories only slows down the process.\nThey'll just repeat the same thing over and over again.");
		list.Add(Conversation.CECILIA + "Their memories will be restored when the time is right.");
		list.Add(Conversation.CECILIA + "Erasing their memories does not erase their intuition\nor their ability to perform an action.");
		list.Add(Conversation.CECILIA + "For example, if you've learnt how to dodge a fireball\nand we erase your memory, your body will unconsciously\ndodge fireballs.");
		list.Add(Conversation.CECILIA + "Just like you doing nothing for the first few cycles,\nletting Entrance One get destroyed.");
		list.Add(Conversation.CECILIA + "Out of the blue, you've decided to ask the Princess for\nhelp.");
		list.Add(Conversation.CECILIA + "Of course, she refused the first few times, but eventually\nshe chose to help.");
		list.Add(Conversation.CECILIA + "Your body eventually reacts differently and tells you to\nchoose a different path.");
		list.Add(Conversation.SEVEN + "I guess it makes sense...");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Until next time!");
		list.Add(Conversation.SEVEN + "I wish she used a better example.");
		list.Add(Conversation.SEVEN + "I mean if someone throws a fireball at me, I'm pretty\nsure my body will unconsciously dodge it.");
		list.Add(Conversation.SEVEN + "Who's dumb enough to stand still?");
		list.Add(Conversation.NONE + "Cecilia casted a weak fireball spell at Seven.");
		list.Add(Conversation.NONE + "Direct hit.");
		list.Add(Conversation.NONE + "Seven was knocked out cold.");
		return list;
	}
	
	/// <summary>
	/// Builds a 14-entry planning talk between Mindy and Minzy. After the opening block only two
	/// directives appear, MINZYV1_MAD and MINDYV1_SIGH, each directly before that speaker's next
	/// line.
	/// </summary>
	public static List<string> Part15_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "If you think about it, they're probably the ones who are\nmaking us repeat this cycle.");
		list.Add(Conversation.MINZY + "If we fail to take the key, they'll probably reset the cycle\nand erase our memories.");
		list.Add(Conversation.MINZY + "It's worth a shot. If they had the intentions to kill us,\nwe wouldn't be here.");
		list.Add(Conversation.MINDY + "I guess... so we attack when she delivers Nino?");
		list.Add(Conversation.MINZY + "Yes.");
		list.Add(Conversation.MINDY + "But wouldn't we hurt Nino?");
		list.Add(Conversation.MINZY + "Well...");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Not if she moves out of the way!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(Conversation.MINDY + "Okay... we'll try it.");
		return list;
	}

	/// <summary>
	/// Adds exactly the same fourteen entries, in the same order, as Part15_ChapterThree. The two
	/// are separate literals, so an edit to one does not carry over to the other.
	/// </summary>
	public static List<string> Part16_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "If you think about it, they're probably the ones who are\nmaking us repeat this cycle.");
		list.Add(Conversation.MINZY + "If we fail to take the key, they'll probably reset the cycle\nand erase our memories.");
		list.Add(Conversation.MINZY + "It's worth a shot. If they had the intentions to kill us,\nwe wouldn't be here.");
		list.Add(Conversation.MINDY + "I guess... so we attack when she delivers Nino?");
		list.Add(Conversation.MINZY + "Yes.");
		list.Add(Conversation.MINDY + "But wouldn't we hurt Nino?");
		list.Add(Conversation.MINZY + "Well...");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Not if she moves out of the way!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(Conversation.MINDY + "Okay... we'll try it.");
		return list;
	}

	/// <summary>
	/// Builds a 43-entry scene: Seven's congratulations, an alert, then Seven and Cecilia, ending
	/// with Seven knocked out and Cecilia's remark. Near the end SEVEN_ANGRY is re-added through
	/// ".c.m1-10.e" before Seven's shout, and CECILIA_HAPPY through ".c.m2-4.e" before her last
	/// line.
	/// </summary>
	public static List<string> Part17_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
		list.Add(Conversation.SEVEN + "Congratulations! Only nine more attacks to go.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Thanks!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "How are you guys holding up?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "It's going pretty well. We have eight Spirits now!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Nice! That's a lot of Spirits to control.");
		list.Add(Conversation.MINDY + "Yeah, but we've gotten a lot better. It's like our bodies\njust react to whatever comes at us.");
		list.Add(Conversation.SEVEN + "Uh huh, uh huh. I see.");
		list.Add(Conversation.SEVEN + "(I guess it does work...)");
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.MINDY + "Well, looks like our break is up. Time to go!");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.m2-2.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "...");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
		list.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.SEVEN + "Hey! Why did you throw a fireball at me last time!");
		list.Add(Conversation.CECILIA + "You said you could unconsciously dodge it.");
		list.Add(Conversation.CECILIA + "I believe that answered your question.");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Until next time!");
		list.Add(Conversation.SEVEN + "Hey! That doesn't count!");
		list.Add(Conversation.SEVEN + "At least throw another fireball at me. I was just caught\noff guard last time! Come on! I'll dodge it this time.");
		list.Add(Conversation.NONE + "Cecilia casted a weak fireball spell at Seven.");
		list.Add(Conversation.NONE + "Seven raised his arm to form an X and yelled.");
		list.Add(".c.m1-10.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "Ahhhhhhhhhh!");
		list.Add(Conversation.NONE + "Direct hit.");
		list.Add(Conversation.NONE + "Seven was knocked out cold.");
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "What a dummy.");
		return list;
	}
	
	/// <summary>
	/// Builds a 12-entry Mindy and Minzy exchange with no alert. Each of the last two directives,
	/// MINDYV1_HAPPY and MINZYV1_NORMAL, comes directly before that character's final line.
	/// </summary>
	public static List<string> Part18_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINDY + "Just eight more attacks...");
		list.Add(Conversation.MINZY + "They're coming in larger packs. It's getting difficult.");
		list.Add(Conversation.MINDY + "Yeah...");
		list.Add(Conversation.MINDY + "My head hurts. Too much thinking!");
		list.Add(Conversation.MINZY + "We have eight Spirits after all.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "I'll get use to it. Let's head back.");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "Okay.");
		return list;
	}
	
	/// <summary>
	/// Builds a 53-entry scene: Seven passes on Cecilia's warning, an alert follows and Seven
	/// questions Cecilia. It ends with the fireball sequence told through NONE lines and Cecilia's
	/// remark under CECILIA_WORRY, set by ".c.m2-4.e".
	/// </summary>
	public static List<string> Part19_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
		list.Add(Conversation.SEVEN + "Congratulations! Only eight more attacks to go.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Thanks!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Cecilia wants me to tell you guys something.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "What is it?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "She'll be attacking Entrance Three herself soon.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "What!? Is she playing with us?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "I don't know.");
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.MINZY + "Is that her attacking!?");
		list.Add(Conversation.SEVEN + "I don't know. She just said soon.");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Gaah! This is so frustrating!");
		list.Add(".c.m2-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "I feel like I'm betraying them.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		list.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.SEVEN + "Why are you rushing them?");
		list.Add(Conversation.CECILIA + "They're progression is too slow. Time is running out.");
		list.Add(Conversation.CECILIA + "They failed Entrance One too many times.");
		list.Add(Conversation.CECILIA + "Eventually their memories will return to them.");
		list.Add(Conversation.CECILIA + "The effect isn't permanent. Soon, Mindy will need to\novercome herself.");
		list.Add(Conversation.CECILIA + "If she's not strong enough to overcome herself, we\nhave no choice but to erase her memory once again.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "Overcome herself!? I thought you guys were just trying\nto help her get stronger!");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "We are. Until next time!");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Man, this sucks.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.NONE + "Seven quickly formed an amateur fighting stance.");
		list.Add(Conversation.SEVEN + "Hey! Wait! One more time! I got this.");
		list.Add(Conversation.NONE + "Cecilia casted a weak fireball spell at Seven.");
		list.Add(Conversation.NONE + "Seven punched the Fireball.");
		list.Add(".c.m1-10.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "Ahhhhhhhhhh!");
		list.Add(Conversation.NONE + "Direct hit.");
		list.Add(Conversation.NONE + "Seven was knocked out cold.");
		list.Add(".c.m2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(Conversation.CECILIA + "Does he even know what dodge means?");
		return list;
	}
	
	/// <summary>
	/// Builds an 11-entry Mindy and Minzy exchange in which each expression is set once, both SIGH,
	/// and never changed. After the three opening entries every entry is dialogue.
	/// </summary>
	public static List<string> Part20_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINDY + "Do we really have to use this Spirit?");
		list.Add(Conversation.MINZY + "It's up to you. I recommend it.");
		list.Add(Conversation.MINZY + "It's really strong.");
		list.Add(Conversation.MINDY + "Okay... I'll think about it.");
		list.Add(Conversation.MINZY + "To be honest. I'm a little worried about going up\nagainst Cecilia this early.");
		list.Add(Conversation.MINDY + "Me too...");
		list.Add(Conversation.MINZY + "Oh well. Let's head back.");
		list.Add(Conversation.MINDY + "Okay.");
		return list;
	}
	
	/// <summary>
	/// Builds a 51-entry scene with Seven, an alert and Cecilia, ending with the fireball sequence.
	/// Its first entry is ".c.i1-1.e" with MINDYV1_NORMAL, making this the one part method whose
	/// list does not start with ".c.r".
	/// </summary>
	public static List<string> Part21_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
		list.Add(Conversation.SEVEN + "Welcome back, ladies. Only seven more attacks to go.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "We're getting there!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "Did she say anything about when she's going to attack?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Nope. Would you like me to ask her?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "That would be nice, but I don't think she'll answer you\nthough...");
		list.Add(Conversation.SEVEN + "Haha. Uh, well. You never know!");
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_SIGH);
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_SIGH);
		list.Add(".c.m2-2.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINDY + "I guess our break is up. Time to go.");
		list.Add(Conversation.MINZY + "Don't forget about our new Spirit if you plan to use it.");
		list.Add(Conversation.MINDY + "Yeah, yeah...");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_NORMAL);
		list.Add(".c.i1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.SEVEN + "When do you plan to attack them?");
		list.Add(Conversation.CECILIA + "After this attack.");
		list.Add(Conversation.SEVEN + "Seriously!? You're not going to kill them, right?");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Until next time!");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "Aw, man. Wait! One more time. I got this.");
		list.Add(Conversation.NONE + "Cecilia began to yell.");
		list.Add(Conversation.CECILIA + "Are you going to dodge it this time!?");
		list.Add(Conversation.SEVEN + "Of course!");
		list.Add(Conversation.NONE + "Seven quickly formed an amateur fighting stance.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.CECILIA + "Why don't you just try moving to your left?");
		list.Add(Conversation.NONE + "Cecilia casted a weak fireball spell at Seven.");
		list.Add(Conversation.SEVEN + "Like this?");
		list.Add(Conversation.NONE + "The fireball missed.");
		list.Add(".c.i1-2.e" + Conversation.SEVEN_HAPPY);
		list.Add(Conversation.SEVEN + "Holy crap. I did it!");
		list.Add(Conversation.SEVEN + "Who's the man? I'm THE MAN.");
		list.Add(Conversation.NONE + "Cecilia casted another weak fireball spell on Seven.");
		list.Add(".c.m1-10.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.NONE + "Direct hit.");
		list.Add(Conversation.NONE + "Seven was knocked out cold.");
		list.Add(".c.m2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(Conversation.CECILIA + "He's hopeless.");
		return list;
	}
	
	/// <summary>
	/// Builds a ten-entry scene with two characters and no alert. Minzy calls Mindy twice, and the
	/// part ends with both characters' ".c.m1-11.e" entries and then a NONE line, so no spoken line
	/// follows the last directives.
	/// </summary>
	public static List<string> Part22_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINZY + "Mindy?");
		list.Add(".c.m2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Mindy!");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.m1-11.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.NONE + "Minzy quickly puts Mindy on her back and ran towards\nthe teleporter.");
		return list;
	}
	
	/// <summary>
	/// Builds a 14-entry scene with no ".c.m" directive that ends right after the alert and Minzy's
	/// reaction. ".c.i2-4.e" with SEVEN_ANGRY is added twice: before Seven's question about Mindy
	/// and again directly before the ".b" directive.
	/// </summary>
	public static List<string> Part23_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
		list.Add(Conversation.SEVEN + "Welcome back, ladies. Only six--");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		list.Add(Conversation.SEVEN + "What happened to Mindy!?");
		list.Add(Conversation.MINZY + "She passed out shortly after we finished defending\nEntrance Three...");
		list.Add(Conversation.SEVEN + "Oh crap! Cecilia is going to attack Entrance--");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.MINZY + "What!? This is impossible! There's no way we can defend\nEntrance Three without Mindy!");
		return list;
	}
	
	/// <summary>
	/// Builds a 38-entry scene in which Mindy wakes and insists on fighting, ending with Seven's
	/// two lines under SEVEN_SIGH. Its QMARK announcement stands alone between spoken lines, with
	/// no ".bChangeBGMEndDemo" before it and no "Alert! Alert!" entry.
	/// </summary>
	public static List<string> Part24_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.MINDY + "Mmm...");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Mindy!?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.NONE + "Mindy regained conscious. Her heart continued to beat\nlouder than usual.");
		list.Add(Conversation.MINDY + "Minzy...");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINZY + "Are you okay!?");
		list.Add(Conversation.MINDY + "Minzy... we can transform, can't we?");
		list.Add(Conversation.MINZY + "Y-you remember!?");
		list.Add(Conversation.MINDY + "I think so...");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.SEVEN + "Oh crap! Cecilia mentioned Mindy had to overcome\nherself.");
		list.Add(Conversation.SEVEN + "She has to overcome that monster inside her!?");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "What!? How does Cecilia know all this? And why in the\nworld would Cecilia mention this to you?");
		list.Add(Conversation.SEVEN + "Oops...");
		list.Add(Conversation.MINZY + "And she's not a monster!");
		list.Add(Conversation.SEVEN + "Right...");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.NONE + "Mindy can feel her Energy being absorbed by her inner\nself.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.MINZY + "Not this again...");
		list.Add(Conversation.MINZY + "Mindy's still not strong enough!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(Conversation.MINDY + "No. I'm fine. Let's go, Minzy. We have to defend\nEntrance Three.");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "No! You're going to get yourself killed!");
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Mindy! Please!");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Man... they said the exact same words before fighting\nthe King at Entrance One before the cycle restarted.");
		list.Add(Conversation.SEVEN + "Except this time they're fighting Cecilia. We're so\nscrewed...");
		return list;
	}
	
	/// <summary>
	/// Builds a 31-entry scene in which Mindy persuades Minzy and casts two spells. Mindy's
	/// ".c.i1-3.e" and ".c.m1-1.e" with MINDYV1_HAPPY come together before the NONE line about her
	/// smiling.
	/// </summary>
	public static List<string> Part25_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINDY + "Minzy, listen. We can't win like this.");
		list.Add(Conversation.MINDY + "We're transforming!");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_CRY);
		list.Add(Conversation.MINZY + "N-no! Please! Mindy! You'll get yourself killed!");
		list.Add(".c.m1-3.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.NONE + "Mindy slowly walked towards Minzy and gently\nhugged her.");
		list.Add(Conversation.MINDY + "Minzy, I don't want to repeat this cycle anymore.");
		list.Add(Conversation.MINDY + "Let's finish this once and for all. Let's kill her, grab the\nkey, save Nino, and go back home together.");
		list.Add(Conversation.MINDY + "I'm tired of this place.");
		list.Add(Conversation.MINZY + "B-but I don't want you to die, Mindy!");
		list.Add(Conversation.MINDY + "I wont be consumed this time, Minzy. I'm strong enough\nto control my other self.");
		list.Add(Conversation.MINZY + "I don't believe you!");
		list.Add(Conversation.MINDY + "We made a promise didn't we?");
		list.Add(Conversation.MINDY + "We'd be together forever and ever.");
		list.Add(".c.i1-3.e" + Conversation.MINDYV1_HAPPY);
		list.Add(".c.m1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.NONE + "Mindy smiled and slowly walked backwards.");
		list.Add(Conversation.MINDY + "Watch this.");
		list.Add(Conversation.NONE + "Mindy began to cast two spells.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		// One MINDY entry holds the spell name, a \n and a parenthesised description that wraps
		// again, giving three rows. The description travels inside the dialogue string, not as a
		// separate entry, and the next entry does the same.
		list.Add(Conversation.MINDY + "Forbidden Energy Rejuvenation!\n(A forbidden spell that instantly fills its caster's Energy\nand provides unnatural Energy regeneration.)");
		list.Add(Conversation.MINDY + "Forbidden Spiritual Energy Rejuvenation!\n(A forbidden spell that instantly fills its caster's Spiritual\nEnergy (SE) and provides unnatural SE regeneration.)");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINZY + "H-how did you learn those two spells!?");
		list.Add(Conversation.MINDY + "Ready, Minzy?");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.NONE + "Minzy wiped her tears and smiled");
		list.Add(Conversation.MINZY + "Okay. I'm ready whenever you are, Mindy!");
		return list;
	}
	
	/// <summary>
	/// Builds a 38-entry scene and is the first part to use MINDYV2 and MINZYV2 constants. These
	/// include the DONTCARE ones, which have no V1 counterpart in this file. Cecilia enters with
	/// the ".c.i2-11.e"/".c.m2-4.e" pair used in Part5.
	/// </summary>
	public static List<string> Part26_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_NORMAL);
		list.Add(".c.i2-3.e" + Conversation.MINZYV2_EMBARASSED);
		list.Add(Conversation.MINDY + "That was easy.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_EMBARASSED);
		list.Add(Conversation.MINDY + "Minzy?");
		list.Add(".c.i2-3.e" + Conversation.MINZYV2_DONTCARE);
		list.Add(Conversation.MINZY + "I-It's nothing!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_DONTCARE);
		list.Add(Conversation.MINDY + "Let's go grab the key.");
		list.Add(".c.i2-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.MINZY + "Okay.");
		list.Add(Conversation.CECILIA + "Congratulations!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_MAD);
		list.Add(".c.i1-3.e" + Conversation.MINZYV2_MAD);
		list.Add(Conversation.MINDY + "What the hell!?");
		list.Add(Conversation.MINZY + "How are you still alive!?");
		list.Add(Conversation.MINZY + "That's impossible! You died! We killed you.");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Or did you?");
		list.Add(".c.i2-3.e" + Conversation.MINZYV2_DONTCARE);
		list.Add(Conversation.NONE + "Minzy looked at Mindy.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_DONTCARE);
		list.Add(Conversation.NONE + "Mindy understood the message.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_MAD);
		list.Add(".c.i1-3.e" + Conversation.MINZYV2_MAD);
		list.Add(Conversation.NONE + "Mindy and Minzy formed an offensive stance.");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(Conversation.CECILIA + "Aggressive now, aren't we?");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "I'll return later.");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Until next time!");
		list.Add(Conversation.NONE + "Cecilia unleashed her wings and began to take flight.");
		list.Add(".c.m1-11.e" + Conversation.MINDYV2_MAD);
		list.Add(".c.m1-11.e" + Conversation.MINZYV2_MAD);
		list.Add(Conversation.MINZY + "Hah. Yeah, right. You're not getting away.");
		return list;
	}
	
	/// <summary>
	/// Builds a 27-entry scene that switches both characters from V2 to V1 constants. Minzy's V1
	/// expression is then changed again: NORMAL, then SAD through ".c.i2-3.e" and ".c.m2-2.e".
	/// </summary>
	public static List<string> Part27_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_MAD);
		list.Add(".c.i1-3.e" + Conversation.MINZYV2_MAD);
		list.Add(Conversation.NONE + "Mindy and Minzy managed to get a few hits off Cecilia\nbefore Mindy's forbidden spell wore off.");
		list.Add(Conversation.NONE + "Cecilia, slightly injured, continued to fly high into the sky.");
		list.Add(Conversation.MINDY + "Minzy, we're out of time. We need to transform back.");
		list.Add(".c.i2-3.e" + Conversation.MINZYV2_DONTCARE);
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_NORMAL);
		list.Add(Conversation.MINZY + "That's too bad. We had her.");
		list.Add(Conversation.MINDY + "We'll get her next time.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV2_MAD);
		list.Add(Conversation.MINDY + "TRANSFORMATION!");
		// After the TRANSFORMATION! line the V2 constant is re-added through ".c.i1-11.e",
		// followed at once by a ".c.i" entry with the V1 NORMAL constant. Each character's switch
		// takes these two consecutive entries, and Minzy's follows the same order.
		list.Add(".c.i1-11.e" + Conversation.MINDYV2_MAD);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-3.e" + Conversation.MINZYV2_MAD);
		list.Add(Conversation.MINZY + "TRANSFORMATION!");
		list.Add(".c.i1-11.e" + Conversation.MINZYV2_MAD);
		list.Add(".c.i2-3.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i2-3.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.m2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.NONE + "Mindy tried to talk, but she couldn't. She's completely\nout of Energy.");
		list.Add(Conversation.NONE + "Minzy quickly wrapped her arms around Mindy as\nMindy began to lose conscious.");
		list.Add(Conversation.MINZY + "Mindy!?");
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.m1-11.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.NONE + "Minzy quickly puts Mindy on her back and ran\ntowards the teleporter.");
		return list;
	}
	
	/// <summary>
	/// Builds a 38-entry conversation between Seven and Minzy with no MINDYV1 or MINDYV2 constant
	/// anywhere. It ends with Seven's ".c.m1-11.e" entry before his final line.
	/// </summary>
	public static List<string> Part28_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i2-1.e" + Conversation.MINZYV1_SAD);
		// Seven enters with the same ".c.i2-11.e"/".c.m2-4.e" pair that Part5 and Part26 use for
		// Cecilia, here with SEVEN_SAD on both entries.
		list.Add(".c.i2-11.e" + Conversation.SEVEN_SAD);
		list.Add(".c.m2-4.e" + Conversation.SEVEN_SAD);
		list.Add(Conversation.SEVEN + "How's Mindy?");
		list.Add(Conversation.MINZY + "She's still sleeping.");
		list.Add(".c.m2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "She really did it didn't she? She was able to control her\nother self.");
		list.Add(".c.i1-1.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "Yeah... but she used two forbidden spells one after the\nother.");
		list.Add(Conversation.MINZY + "Forbidden spells always have negative effects.");
		list.Add(".c.i2-1.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINZY + "...");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "What were the two negative effects for the two spells\nshe casted?");
		list.Add(Conversation.MINZY + "I wish I knew...");
		list.Add(Conversation.SEVEN + "...");
		list.Add(Conversation.MINZY + "...");
		list.Add(Conversation.SEVEN + "What about Cecilia?");
		list.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "We killed her!");
		list.Add(Conversation.SEVEN + "Seriously!?");
		list.Add(".c.i1-1.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINZY + "Somehow she came back to life.");
		list.Add(Conversation.SEVEN + "Is that even possible?");
		list.Add(Conversation.MINZY + "I don't know. We really did kill her though.");
		// The \" escapes place literal quotation marks around the quoted word inside the text.
		// Without the backslashes the C# string would end early and the file would not compile.
		list.Add(Conversation.MINZY + "Then somehow she just randomly appeared with a\nsmile and said,\"Congratulations!\"");
		list.Add(Conversation.MINZY + "It doesn't make any sense.");
		list.Add(Conversation.SEVEN + "At least the attacks have stopped.");
		list.Add(Conversation.MINZY + "I guess...");
		list.Add(Conversation.SEVEN + "But what about Nino?");
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_SAD);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINZY + "Who cares... I'm going to get some rest while I can.");
		list.Add(Conversation.SEVEN + "Makes me wonder if she's really still alive.");
		list.Add(Conversation.SEVEN + "It's possible Cecilia is just bluffing.");
		list.Add(".c.m1-11.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "Whatever. I guess I'll go sleep too.");
		return list;
	}
	
	/// <summary>
	/// Builds a seven-entry waking scene using only Mindy's constants. ".c.i1-10.e" sets
	/// MINDYV1_SLEEPY before the NONE time marker. The matching ".c.m1-1.e" is added three lines
	/// later, directly before her spoken "Minzy?".
	/// </summary>
	public static List<string> Part29_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-10.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.NONE + "The next morning.");
		list.Add(Conversation.MINDY + "Mmm...");
		list.Add(Conversation.NONE + "Mindy slowly opened her eyes.");
		list.Add(".c.m1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.MINDY + "Minzy?");
		return list;
	}
	
	/// <summary>
	/// Builds a 33-entry scene in which six directives for four characters, including Mindy's
	/// ".c.i1-10.e"/".c.m1-1.e" pair with MINDYV1_MAD, precede any dialogue. Cecilia then announces
	/// renewed attacks, the alert follows and Seven closes the part.
	/// </summary>
	public static List<string> Part30_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i1-3.e" + Conversation.SEVEN_SIGH);
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.i1-10.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.m1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINDY + "Cecilia!?");
		list.Add(Conversation.MINZY + "Mindy!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.MINZY + "Morning!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.CECILIA + "Now that everyone's here, it's time to resume our attacks.");
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(Conversation.CECILIA + "Good luck!");
		list.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.NONE + "Mindy wanted to ask them what they were talking about,\nbut she decided to wait until later.");
		list.Add(Conversation.MINDY + "I guess it's back to defending Entrance Three.");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.MINZY + "Yeah...");
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINDY + "Let's go!");
		list.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "This again...");
		list.Add(Conversation.SEVEN + "One day someone's going to feel sorry for me.");
		return list;
	}

	/// <summary>
	/// Builds a 32-entry Mindy and Minzy exchange with no alert. A directive precedes most changes
	/// of mood, and a single ".c.m2-2.e" with MINZYV1_NORMAL comes before the NONE line of Minzy
	/// walking over.
	/// </summary>
	public static List<string> Part31_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "How are you feeling, Mindy?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "I'm okay. Jeez, you know, you don't have to keep\nworrying about me.");
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINZY + "I'm worried about the negative effects of the two\nforbidden spells you casted!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
		list.Add(Conversation.MINDY + "They are just one time use spells.");
		list.Add(".c.m2-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.NONE + "Minzy walked towards Mindy.");
		list.Add(Conversation.MINZY + "Are you sure you're not feeling weird?");
		list.Add(Conversation.NONE + "Minzy began to examine Mindy.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Haha! Stop it! Yes, I'm sure. I just can't use them\never again, okay!? Stop!");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_HAPPY);
		list.Add(Conversation.MINZY + "Haha. Okay. I'm glad.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINDY + "By the way... what were you guys talking about earlier\nthis morning?");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINZY + "Just stuff... like, why's she still alive? Is Nino still alive?");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "Oh... what did she say?");
		// The text is a quoted word, so the entry uses \" escapes to keep quotation marks inside
		// the string.
		list.Add(Conversation.MINZY + "\"Hehe.\"");
		list.Add(Conversation.MINDY + "That's it?");
		list.Add(Conversation.MINZY + "Pretty much.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINDY + "That actually does kinda sound like her.");
		list.Add(Conversation.MINDY + "Let's head back.");
		list.Add(Conversation.MINZY + "Okay.");
		return list;
	}
	
	/// <summary>
	/// Builds an 11-entry scene: two spoken lines, then a six-entry transformation guide as NONE
	/// lines. It is the only method whose text depends on runtime state, because the key name is
	/// read from game settings when the method runs.
	/// </summary>
	public static List<string> Part32_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
		list.Add(Conversation.MINZY + "Why do we have so much Spiritual Energy!?");
		list.Add(Conversation.MINDY + "I-I don't know!");
		// The numbers are int literals concatenated into the text, so C# writes each in decimal
		// and the entry reads "...above 250 before you can use Transformation.". Changing the
		// figures the player sees means editing them here; nothing else in this class supplies
		// them.
		list.Add(Conversation.NONE + "Transformation Guide\nAssuming your Transformation is at level 1, your SE needs\nto be above " + 250 + " before you can use Transformation.");
		// The same conversion applies to two values in one entry, giving "consumes 100 SE and
		// drains\n25 SE every second" with the \n kept between them.
		list.Add(Conversation.NONE + "Transforming immediately consumes " + 100 + " SE and drains\n" + 25 + " SE every second.");
		list.Add(Conversation.NONE + "While transformed, you lose SE regeneration, but you\nwill still gain SE after an Enemy Spirit dies.");
		list.Add(Conversation.NONE + "While transformed, all your Spirits have 0 Attack Rate\nand deals 4 times more damage to Boss Spirits.");
		list.Add(Conversation.NONE + "Always ask yourself these questions.\nCan I defend this wave without Transformation?\nShould I turn Transformation off?");
		// The key name is computed when this line runs. PlayerTransform from
		// WingedSakuraDefence.Instance.GameOptionsAndSettings is turned to text with ToString and
		// passed to WSStatic.GetFormatString. The result is spliced between the fragments.
		// Instance and GameOptionsAndSettings must be non-null then, or the member access throws
		// NullReferenceException. The finished string is immutable, so a list built earlier keeps
		// the old key name.
		list.Add(Conversation.NONE + "Good luck and have fun mastering how and when to use\nTransformation! Clicking on Mindy and Minzy's portrait\nor pressing the " + WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerTransform.ToString()) + " key will activate Transformation.");
		return list;
	}
	
	/// <summary>
	/// Builds a 27-entry scene ending with an alert and Minzy's line. Minzy's ".c.i1-2.e" is added
	/// twice in a row, NORMAL then SIGH, with nothing between them, before her next spoken line.
	/// </summary>
	public static List<string> Part33_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
		list.Add(Conversation.SEVEN + "Welcome back, ladies.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINDY + "Thanks!");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
		list.Add(Conversation.MINDY + "Anything new from Cecilia?");
		list.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Nope.");
		list.Add(Conversation.SEVEN + "Well, actually... she did say there will be no more attacks\non Entrance Three after the next attack.");
		list.Add(Conversation.SEVEN + "That doesn't really help though.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINZY + "That usually means a powerful Spirit will show up.");
		list.Add(Conversation.MINDY + "It's fine. We're going to kick it's butt!");
		list.Add(Conversation.MINZY + "I have a feeling, this fight is not going to be easy.");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
		list.Add(Conversation.MINDY + "Well, now I'm worried! If you say something is not easy,\nthen it's really, really hard!");
		list.Add(Conversation.MINZY + "But why is she telling us all this information...");
		list.Add(".bChangeBGMEndDemo");
		list.Add(Conversation.QMARK + "Alert! Alert!");
		list.Add(Conversation.QMARK + "Entrance Three is under attack!");
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_NORMAL);
		list.Add(".c.m2-10.e" + Conversation.MINDYV1_HAPPY);
		list.Add(Conversation.MINZY + "Ah, whatever. Looks like it's time to kick some butt.");
		return list;
	}

	/// <summary>
	/// Builds a 20-entry post-battle scene with no SEVEN entries. It opens with two NONE entries of
	/// three rows each and ends with both characters' ".c.m1-11.e" entries before a final NONE
	/// line.
	/// </summary>
	public static List<string> Part34_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.NONE + "The battle with the Grim Reaper was a long and difficult\nbattle. If the battle was prolonged for more than one\nsecond, Entrance Three would have been destroyed.");
		list.Add(Conversation.NONE + "Mindy and Minzy barely had time to practice\nTransformation, but they've decided to give it their all\nand pushed their Transformation to their limits.");
		list.Add(Conversation.MINZY + "Mindy? What's wrong?");
		list.Add(Conversation.NONE + "Mindy wanted to reply, but she couldn't. She's out of\nEnergy.");
		list.Add(Conversation.MINZY + "Minzy realized Mindy's low on Energy and began to cast a\nspell.");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "This might not be enough, but it should help.");
		list.Add(Conversation.MINZY + "Rejuvenation!");
		list.Add(Conversation.MINZY + "W-what!? It had no effect!?");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.NONE + "Minzy realized Mindy's regenerating Energy at a much\nslower rate than usual, almost twice as slow.");
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_CRY);
		list.Add(Conversation.MINZY + "Minzy began to panick and started to cry. She realized\nsomething's really wrong.");
		list.Add(Conversation.MINZY + "Mindy!");
		list.Add(".c.m1-11.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_CRY);
		list.Add(Conversation.NONE + "Minzy quickly puts Mindy on her back and ran towards\nthe teleporter.");
		return list;
	}
	
	/// <summary>
	/// Builds a 19-entry bedside scene for Mindy and Minzy. Two ".c.m" directives appear together
	/// mid-scene, ".c.m1-10.e" for Mindy and ".c.m2-1.e" for Minzy. One ".c.m1-11.e" for Minzy
	/// comes directly before her last line.
	/// </summary>
	public static List<string> Part35_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINDY + "I'm okay, Minzy.");
		list.Add(Conversation.NONE + "Minzy noticed Mindy was trying really hard to talk.");
		list.Add(Conversation.MINZY + "No, you're not! You can barely talk. J-just get some rest!");
		list.Add(Conversation.MINDY + "B-but...");
		list.Add(".c.m1-10.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(".c.m2-1.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.NONE + "Minzy gently layed Mindy down on her bed.");
		list.Add(Conversation.MINZY + "No buts!");
		list.Add(Conversation.NONE + "Mindy slowly closed her eyes.");
		list.Add(Conversation.MINDY + "W-what if we get attacked again?");
		list.Add(Conversation.MINZY + "We'll worry about that when it happens!");
		list.Add(Conversation.MINDY + "O-okay... Promise me you won't go defend without me?");
		list.Add(Conversation.MINZY + "I-I promise! Just get some rest.");
		list.Add(Conversation.NONE + "Minzy heared voices coming through the door. She\ndecided to go check it out.");
		list.Add(".c.m1-11.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.MINZY + "I'll be back. Don't get up, okay? Just rest.");
		return list;
	}
	
	/// <summary>
	/// Builds a 34-entry scene in which Cecilia visits and Minzy argues with Seven. It opens with
	/// Minzy's ".c.i1-10.e", then the SEVEN and CECILIA directives, and only then her ".c.m1-2.e".
	/// Here one character's i/m pair is split by other entries.
	/// </summary>
	public static List<string> Part36_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i1-10.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i1-3.e" + Conversation.SEVEN_NORMAL);
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.m1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "What's going on here!? Why is Cecilia here?");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_WORRY);
		list.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.SEVEN + "Oh, hey Minzy. How's Mindy?");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
		list.Add(Conversation.MINZY + "She's resting.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "But nevermind that! What's Cecilia doing here!?");
		list.Add(Conversation.SEVEN + "Uh... well...");
		list.Add(".c.i2-4.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.i1-3.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.CECILIA + "I'm just here to let you guys know we'll be releasing\nNino tomorrow morning.");
		list.Add(Conversation.MINZY + "Wh-what!? Why are you doing this all the sudden?");
		list.Add(Conversation.CECILIA + "She doesn't have much time left, so we'll leave her in\nyour care.");
		list.Add(".c.i1-3.e" + Conversation.SEVEN_SIGH);
		list.Add(".c.m1-11.e" + Conversation.CECILIA_HAPPY);
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
		list.Add(Conversation.CECILIA + "See you tomorrow!");
		list.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
		list.Add(Conversation.MINZY + "...");
		list.Add(Conversation.SEVEN + "That was... unexpected.");
		list.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
		list.Add(Conversation.MINZY + "Well, no duh. Why would she release Nino all the sudden?");
		list.Add(Conversation.MINZY + "It makes no sense. This place makes no sense!");
		list.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
		list.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.MINZY + "Whatever! I'm just going to stay near Mindy.");
		list.Add(".c.i1-3.e" + Conversation.SEVEN_SIGH);
		list.Add(Conversation.SEVEN + "What's Cecilia up to this time.");
		return list;
	}

	/// <summary>
	/// Builds three entries: ".c.r", ".c.i2-1.e" with MINDYV1_SLEEPY, and one NONE line. Its
	/// opening directive is the same string Part1_ChapterThree adds after ".c.r".
	/// </summary>
	public static List<string> Part40_ChapterThree()
	{
		List<string> list = new List<string>();
		list.Add(".c.r");
		list.Add(".c.i2-1.e" + Conversation.MINDYV1_SLEEPY);
		list.Add(Conversation.NONE + "NEED SCRIPT");
		return list;
	}
}
