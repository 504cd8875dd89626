/*
 * Builds the chapter-one dialogue scripts as ordered lists of strings, with one static method per
 * scene. Each method returns a freshly allocated List<string>, so no state is shared between calls
 * or between scenes. Every list opens with the ".c.r" entry. After it come two kinds of string:
 * dot-prefixed directives such as ".c.i1-1.e" or ".c.m2-10.e" joined to a Conversation expression
 * constant, and dialogue lines made of a Conversation speaker constant followed by literal text.
 * Some scenes add a ".b" entry naming a music change, and GameOver uses ".c.o" entries where the
 * others use ".c.i". The position of each entry in the list is the only ordering these methods
 * provide.
 */
using System.Collections.Generic;

/// <summary>
/// The class is static and stateless: it holds no fields, and every method builds its list from
/// string literals and Conversation constants alone. Calling a method twice yields two equal but
/// separate lists, so a caller may add to or remove from one without affecting any later call.
/// </summary>
public static class ChapterOneScripts {

    /// <summary>
    /// Opening scene. After ".c.r" it sets MINDYV1_MAD for the 1-1 slot, then places a 2-4
    /// directive before each of the two spoken lines. The 2-4 constant is MINZYV1_NORMAL while
    /// Mindy speaks and MINZYV1_HAPPY just before Minzy's reply, so the change sits between the two
    /// lines.
    /// </summary>
    public static List<string> Part1_ChapterOne() {
        List<string> script = new List<string>();

        // Every method in this class adds this entry first, ahead of any directive or line.
        // Part15_QuickCleanup consists of this entry and nothing else.
        script.Add(".c.r");
        // Directive strings are built by plain concatenation: the literal ".c.i1-1.e" followed
        // directly by the constant's text, with no separator added, so everything after ".e" in
        // the finished string is the constant's text. Across the class the number before the
        // hyphen is always 1 or 2, and the number after it is one of 1, 2, 3, 4, 10 or 11.
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
        // A dialogue line is the speaker constant with the spoken text appended. This code adds no
        // separator between them, so the boundary between speaker and text comes only from what
        // the Conversation constant holds.
        script.Add(Conversation.MINDY + "Okay! Let's defend this place!");

        // Directives are added per line rather than once per scene. The 2-4 slot already held a
        // MINZYV1 constant, and this entry gives it another one so that the reply has its own
        // expression.
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "Right behind you!");

        return script;
    }

    /// <summary>
    /// Scene after the first victory. Both slots are set to HAPPY before Mindy's first line. Both
    /// are then changed before her worried question: 2-4 to MINZYV1_SLEEPY and 1-1 to
    /// MINDYV1_NORMAL. The swap therefore lands between her two lines rather than after the second.
    /// </summary>
    public static List<string> Part2_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINDY + "Minzy, we did it!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SLEEPY);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINDY + "Minzy, are you okay!?");

        // No directive comes between this reply and the next line, so the SLEEPY and NORMAL
        // constants added above are still the last ones named for their slots when both of these
        // lines come.
        script.Add(Conversation.MINZY + "Yeah... I'm just tired. Let's head back.");
        script.Add(Conversation.MINDY + "Okay.");

        return script;
    }

    /// <summary>
    /// Introduces Seven. Slot 2-4 takes a SEVEN constant here, whereas earlier scenes put MINZYV1
    /// constants in the same slot. The numbers after ".c.i" are therefore not tied to one
    /// character; each scene decides which constant goes where.
    /// </summary>
    public static List<string> Part3_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);

        script.Add(Conversation.SEVEN + "Mindy, what happened!?");
        // NONE is used as the speaker for narration. The "\n" inside the text is a hand-placed
        // break, since the code does no wrapping of its own. The segment before it, "Seven points
        // his right index finger towards the Sakura", is 54 characters long.
        script.Add(Conversation.NONE + "Seven points his right index finger towards the Sakura\nPlatform.");
        script.Add(Conversation.SEVEN + "You were standing on that platform with that girl and\njust vanished!");
        script.Add(Conversation.SEVEN + "I went after you, but I couldn't get it to work...");
        script.Add(Conversation.SEVEN + "Is something wrong, Mindy? Where's that girl?");
        script.Add(Conversation.MINDY + "You mean Minzy? She's resting.");
        script.Add(Conversation.SEVEN + "What happened!?");
        script.Add(Conversation.MINDY + "Well...");

        return script;
    }

    public static List<string> Part4_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);

        script.Add(Conversation.SEVEN + "I see...");
        script.Add(Conversation.SEVEN + "Hah. Well, I guess your sister was right after all.");
        script.Add(Conversation.MINDY + "W-wait! You knew I was a Sakura Contractor all along!?");
        script.Add(Conversation.SEVEN + "Well... not really. She just told me to give you the\nflowers.");
        script.Add(Conversation.SEVEN + "But she definitely did not tell me we would end up\nhere.");

        // Both slots change before Seven's joking line. Here 2-4 is named first and 1-1 second,
        // the reverse of the order at the start of the scene; only the list position separates
        // them.
        script.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.SEVEN + "Or... she might have. Haha. I wasn't really paying\nattention.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.MINDY + "Yeah... sorry, Seven. I'm feeling really tired right now.");
        script.Add(Conversation.SEVEN + "But you haven't told me everything yet! Promise to\nfill me in the rest tomorrow?");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_SLEEPY);
        script.Add(Conversation.MINDY + "I promise.");

        // Only 2-4 changes for Seven's closing lines. No directive naming a MINDYV1 constant
        // follows the m2-10 entry, so that entry is the last one given to Mindy in this scene.
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "Good night.");
        script.Add(Conversation.SEVEN + "I guess I'll go look around for reception. I still have\nno idea what we're doing here.");

        return script;
    }

    /// <summary>
    /// Short scene with a single directive. Only MINDYV1_SLEEPY is set, yet Minzy speaks first, so
    /// this list names no MINZY expression at all.
    /// </summary>
    public static List<string> Part5_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
        script.Add(Conversation.MINZY + "Shut up! Shut up! SHUT UP!");
        script.Add(Conversation.MINDY + "So noisy... was that Minzy? What's going on?");

        return script;
    }

    /// <summary>
    /// Argument scene that ends on an alert. It opens with a ".c.i1-10" entry, followed at once by
    /// ".c.m1-1" with the same MINDYV1_NORMAL constant. MINZYV1_MAD then goes to 1-3 and SEVEN_SIGH
    /// to 2-4, so four slot numbers are named before the first line. Minzy's later entries use 2-3
    /// instead of 1-3.
    /// </summary>
    public static List<string> Part6_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        // Every ".c.i1-10" and ".c.i2-11" entry in this class is followed at once by an m entry
        // carrying the identical constant: 1-10 then 1-1 here and in Part27, 2-11 then 2-4 in
        // Part10 and Part13, and 2-11 then 2-3 in Part32. Copying one half without the other
        // breaks that pairing.
        script.Add(".c.i1-10.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.m1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(".c.i1-3.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "I don't know!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "What's going on!?");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "This stupid guy is asking all these stupid questions!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Mindy, we're in serious trouble here! I can't get any\nreception! I can't call anyone!");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Wh-what!?");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.SEVEN + "I also looked around, but--");

        // Each ".b" entry in this class is immediately followed by a QMARK "Alert! Alert!" line,
        // and this holds in every scene that has one. Unlike the ".c" directives, a ".b" entry has
        // no ".e" part and no constant appended.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        // QMARK and NONE are speaker constants from Conversation like the character names, so an
        // alert or a narration line is built the same way as any spoken line.
        script.Add(Conversation.QMARK + "Alert! Alert!");
        // A SEVEN_CLUELESS directive sits between the two QMARK lines here, so the alert text is
        // split around the 2-4 change.
        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);

        script.Add(Conversation.QMARK + "Entrances One and Seven are under attack!");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Mindy!");
        script.Add(Conversation.MINDY + "Let's go!");

        // Two m2-10 entries back to back, with MINDYV1_MAD and MINZYV1_MAD: the same numbers with
        // different constants, placed after the "Let's go!" exchange. Part8, Part10 and Part18
        // repeat this exact pair after their alerts, and Part29 has it with MINZYV1_SAD as the
        // second constant.
        script.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Wait! This is important!");
        script.Add(Conversation.SEVEN + "Mindy!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "Man... this is bad.");

        return script;
    }

    /// <summary>
    /// Brief monologue that puts MINDYV1 constants in slot 2-4, although most scenes give Mindy
    /// 1-1. No other slot is named in this list.
    /// </summary>
    public static List<string> Part7_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i2-4.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINDY + "Seven was actually serious.");

        script.Add(".c.i2-4.e" + Conversation.MINDYV1_SAD);
        script.Add(Conversation.MINDY + "I guess I should go talk to him after this.");
        return script;
    }

    /// <summary>
    /// Second alert scene, built like Part6 with a different entrance message. Three slots are
    /// named before the first line (1-1, 1-2 and 2-4). After the alert, 1-2 and 1-1 both switch to
    /// MAD before the m2-10 pair.
    /// </summary>
    public static List<string> Part8_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Mindy, we're trapped!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "Trapped?");

        // Seven keeps speaking after the 1-2 change above with no new SEVEN directive, so
        // SEVEN_ANGRY remains the last constant given to 2-4 until the change before his "Oh..."
        // line.
        script.Add(Conversation.SEVEN + "This place has no exit! My cell phone is not getting\nany reception!");
        script.Add(Conversation.SEVEN + "I--");

        script.Add(Conversation.MINDY + "Isn't this a part of my test? Aren't I being tested to\nsee if I can keep my Sakura?");
        script.Add(Conversation.MINDY + "Don't all Sakura Contractor have to take a test?");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.SEVEN + "Oh...");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "...");

        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        // The alert is followed by three directives, for 2-4, 1-2 and 1-1, before the entrance
        // message, so three slots change between the two QMARK lines.
        script.Add(Conversation.QMARK + "Alert! Alert!");
        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);

        script.Add(Conversation.QMARK + "Entrances One and Six are under attack!");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);

        script.Add(Conversation.MINDY + "Minzy, we have to go!");
        script.Add(Conversation.MINZY + "Right behind you!");

        script.Add(Conversation.SEVEN + "...");

        script.Add(Conversation.SEVEN + "No, this can't be a test. A test is only for a Contractor\nand their Sakura. This place is definitely not a test.");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);

        script.Add(Conversation.SEVEN + "If this were a test, I wouldn't be here. Come on, Seven.\nThink!");

        return script;
    }

    /// <summary>
    /// Side scene named outside the numbered Part sequence. Slot 1-1 changes three times, through
    /// EMBARASSED, HAPPY and SIGH, while 2-4 stays at MINZYV1_HAPPY. The parentheses in the last
    /// line are part of the literal text.
    /// </summary>
    public static List<string> ChapterOne_NewSpiritFury() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "Hahaha.");

        script.Add(Conversation.MINDY + "What's so funny!?");
        script.Add(Conversation.MINZY + "We got a new Spirit!");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(Conversation.MINZY + "Let's try him out!");
        script.Add(Conversation.MINDY + "Okay.");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "(That was so random...)");

        return script;
    }

    /// <summary>
    /// Sets the same two opening constants as ChapterOne_NewSpiritFury, ChapterOne_NewSpiritFuryTwo
    /// and Part9 (MINDYV1_EMBARASSED for 1-1, MINZYV1_HAPPY for 2-4). It then holds a single NONE
    /// entry whose text is a title and a description separated by "\n".
    /// </summary>
    public static List<string> ChapterOne_UpgradeTutorial() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);

        script.Add(Conversation.NONE + "Enchanting Tutorial\nYou received two items. An Enchant Stone and an Ore.");

        return script;
    }

    /// <summary>
    /// Smallest side scene that has dialogue: the two opening directives and one MINZY line, three
    /// entries after ".c.r" in all.
    /// </summary>
    public static List<string> ChapterOne_NewSpiritFuryTwo() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);

        script.Add(Conversation.MINZY + "Don't forget our new Spirit!");

        return script;
    }

    /// <summary>
    /// Banter between Mindy and Minzy. Each change of tone is a directive placed just before the
    /// line it goes with, and the scene ends with 1-1 on MINDYV1_SIGH before the closing "*Sigh*".
    /// Mindy's parenthesised thought and the spoken question after it are kept as two separate
    /// entries.
    /// </summary>
    public static List<string> Part9_ChapterOne() {
        List<string> script = new List<string>();
        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "Hehe.");
        script.Add(Conversation.MINDY + "(Is she teasing me?)");

        script.Add(Conversation.MINDY + "Are you teasing me?");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Of course not!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Well, sorry for asking!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);

        script.Add(Conversation.MINDY + "Is it just me or is this test getting harder?");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "So easy!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "*Sigh*");

        return script;
    }

    /// <summary>
    /// Third alert scene. Seven arrives through the i2-11 then m2-4 pair before any line is spoken.
    /// Minzy moves from 2-2 to 1-2 before Mindy answers, then is set back to 2-2 with MINZYV1_MAD
    /// after the alert.
    /// </summary>
    public static List<string> Part10_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-11.e" + Conversation.SEVEN_CLUELESS);
        script.Add(".c.m2-4.e" + Conversation.SEVEN_CLUELESS);

        script.Add(Conversation.MINZY + "Come on, Mindy! Let's go!");
        script.Add(Conversation.SEVEN + "Mindy!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "What is it, Seven?");

        script.Add(Conversation.SEVEN + "I--");

        // The alert here is followed by Seven's spoken reaction before the entrance message, so
        // the two QMARK lines are separated by a line from another speaker as well as by
        // directives.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Are you serious!?");
        script.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);

        script.Add(Conversation.QMARK + "Entrances One and Five are under attack!");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);

        script.Add(Conversation.MINDY + "Minzy, we have to go!");
        script.Add(Conversation.MINZY + "Yes! Let's go!");
        script.Add(Conversation.SEVEN + "You promised you'd fill me in, Mindy!");
        script.Add(Conversation.MINDY + "I know! But this is an emergency! I promise I'll tell you\neverything once we get back!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "*Sigh*");
        // The three entrance pairs Seven lists match the QMARK messages of Part10, Part8 and Part6
        // in that order: One and Five, One and Six, One and Seven. If one of those alert texts
        // changes, this line has to be edited by hand to stay consistent, since nothing links the
        // strings.
        script.Add(Conversation.SEVEN + "Entrances One and Five? I could've sworn it was\nEntrances One and Six. No, wait. It was Entrances One\nand Seven!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Wait! Who's defending the back Entrances!?");

        return script;
    }

    /// <summary>
    /// Short closing scene. The 2-4 slot moves from MINZYV1_SLEEPY to HAPPY, and 1-1 ends on
    /// MINDYV1_SIGH before the parenthesised thought.
    /// </summary>
    public static List<string> Part11_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SLEEPY);
        script.Add(Conversation.MINZY + "Sleepy...");

        script.Add(Conversation.MINDY + "Let's go back and get some rest.");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "Okay!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "(It's going to be a long night for me...)");

        return script;
    }

    /// <summary>
    /// Swaps the usual slots: Mindy's constants go to 2-4 and Minzy's to 1-1. An m2-10 entry with
    /// MINZYV1_SLEEPY comes before her "*Yawn*", and Mindy's last line follows with no further
    /// directive.
    /// </summary>
    public static List<string> Part12_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i2-4.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_SLEEPY);

        script.Add(Conversation.MINZY + "Don't keep me waiting!");

        script.Add(Conversation.MINDY + "Just go get some rest already!");
        script.Add(".c.i2-4.e" + Conversation.MINDYV1_NORMAL);

        script.Add(".c.m2-10.e" + Conversation.MINZYV1_SLEEPY);

        script.Add(Conversation.MINZY + "*Yawn*");
        script.Add(Conversation.MINDY + "I guess it's time to explain to Seven.");

        return script;
    }

    /// <summary>
    /// Seven's first line here comes before any SEVEN directive in this list. His constants are
    /// then added through the i2-11 then m2-4 pair, and his later entries move between 1-4 and 2-4.
    /// </summary>
    public static List<string> Part13_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);

        script.Add(Conversation.MINDY + "Where did he run off to...");

        script.Add(Conversation.SEVEN + "Mindy! We're in serious trouble!");

        script.Add(".c.i2-11.e" + Conversation.SEVEN_ANGRY);
        script.Add(".c.m2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Wh-what!?");

        script.Add(".c.i1-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.MINDY + "We are!?");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Yes!");
        script.Add(".c.i1-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Look! They're coming!");

        return script;
    }

    /// <summary>
    /// The only scene in this class that uses MINZYV2 constants. Slot 1-1 moves through
    /// MINZYV2_DONTCARE, HAPPY and MAD. An i1-11 entry with MINZYV2_MAD then comes just before 1-1
    /// returns to MINZYV1_HAPPY, so the V2 constants are no longer the last ones named when the
    /// final line comes.
    /// </summary>
    public static List<string> Part14_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINZYV2_DONTCARE);

        script.Add(Conversation.MINZY + "What!?");

        script.Add(Conversation.MINZY + "Someone forced me to transform?");

        script.Add(".c.i1-1.e" + Conversation.MINZYV2_HAPPY);
        script.Add(Conversation.MINZY + "Haha. Interesting.");

        script.Add(".c.i1-1.e" + Conversation.MINZYV2_MAD);
        script.Add(Conversation.MINZY + "TRANSFORMATION!");
        // Here an i1-11 entry is followed by an i1-1 entry with a different constant rather than
        // by an m entry. This contrasts with the i2-11 and i1-10 entries elsewhere, which always
        // pair with an m entry carrying the same constant.
        script.Add(".c.i1-11.e" + Conversation.MINZYV2_MAD);
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_HAPPY);

        script.Add(Conversation.MINZY + "I wonder who's here.");

        return script;

    }

    /// <summary>
    /// Returns a list holding only ".c.r" with nothing after it, the smallest list any method in
    /// this class returns.
    /// </summary>
    public static List<string> Part15_QuickCleanup() {
        List<string> script = new List<string>();

        script.Add(".c.r");

        return script;
    }

    /// <summary>
    /// Introduces Nina and Nino by name. Four slots are named before the first line: 1-1 for Mindy,
    /// 1-2 for Seven, 2-4 for Nina and 2-3 for Nino. Most later changes reuse those slots, but Nino
    /// is also placed at 1-3, Nina at 1-4 and Seven at 2-2 for single beats.
    /// </summary>
    public static List<string> Part15_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);
        script.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
        script.Add(Conversation.MINDY + "Kitty maid!?");

        script.Add(".c.i1-2.e" + Conversation.SEVEN_EMBARASSED);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.SEVEN + "Oh crap!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
        script.Add(".c.i2-4.e" + Conversation.NINA_CLUELESS);
        script.Add(Conversation.NINO + "Princess, it's them!");
        script.Add(Conversation.NINA + "...");
        script.Add(Conversation.NINA + "(That girl has a strong aura.)");
        script.Add(Conversation.NINA + "(I should be careful.)");

        script.Add(".c.i1-2.e" + Conversation.SEVEN_NORMAL);
        script.Add(".c.i1-3.e" + Conversation.NINO_CLUELESS);
        script.Add(Conversation.NINO + "Princess?");

        script.Add(".c.i2-4.e" + Conversation.NINA_SURPRISED);
        script.Add(".c.i1-3.e" + Conversation.NINO_POUT);
        script.Add(Conversation.NINA + "Oh! Sorry, Nino. I spaced out for a second.");

        script.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);

        // Nina's self-introduction is split across two entries, each with one "\n" break, rather
        // than one long string, so each entry is a separate line in the list.
        script.Add(Conversation.NINA + "Please allow me to introduce myself. My name is Nina\nAletheia, the princess of the Aletheia nation.");
        script.Add(Conversation.NINA + "I'm also the Contractor of Sakura Number 8 and\nSakura Number 9.");

        script.Add(".c.i1-2.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "No way, two Sakuras? You're crazy.");

        script.Add(".c.i2-4.e" + Conversation.NINA_DONTCARE);
        script.Add(Conversation.NINA + "*Ahem* This is Nino. She is Sakura Number 8.");

        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.NINA + "And beside me is Ren.");
        script.Add(Conversation.NINA + "He is Sakura Number 9--");

        script.Add(".c.i1-4.e" + Conversation.NINA_ANGRY);
        script.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
        script.Add(Conversation.NINA + "Eeh!? Where did he go!?");

        script.Add(".c.i1-3.e" + Conversation.NINO_CLUELESS);
        script.Add(Conversation.NINA + "(That stupid jerk!)");

        script.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.NINA + "*Ahem*");

        script.Add(".c.i1-2.e" + Conversation.SEVEN_HAPPY);
        script.Add(Conversation.SEVEN + "I'm Seven!");

        script.Add(".c.i2-3.e" + Conversation.NINO_MAD);
        // Nino's line holds two "\n" breaks and so three segments within one list entry.
        script.Add(Conversation.NINO + "Rude! Not only did you not let Princess finish, but\nyou're trying to trick us into believing your name is\nSeven!");
        script.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Hey! That is my name, you stupid, big breasted cat!");
        script.Add(Conversation.NINO + "You, you, you STUPID, PERVERTED SON OF A--");
        // Four directives in a row change every occupied slot before Nina's one-word line: 1-1 to
        // MINDYV1_MAD, 2-2 to SEVEN_SMIRK, 1-3 to NINO_CRY and 2-4 to NINA_ANGRY.
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.i2-2.e" + Conversation.SEVEN_SMIRK);
        script.Add(".c.i1-3.e" + Conversation.NINO_CRY);
        script.Add(".c.i2-4.e" + Conversation.NINA_ANGRY);
        script.Add(Conversation.NINA + "Nino!");
        script.Add(".c.i2-2.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.MINDY + "Seven!");
        script.Add(".c.i2-4.e" + Conversation.NINA_SIGH);
        script.Add(Conversation.NINO + "But, but, but... Sorry, Princess...");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.SEVEN + "Aww, come on. You know I was just kidding.");
        script.Add(Conversation.NINA + "It's fine.");

        script.Add(".c.i2-4.e" + Conversation.NINA_ANGRY);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.i1-2.e" + Conversation.SEVEN_ANGRY);
        script.Add(".c.i2-3.e" + Conversation.NINO_MAD);

        // Here both QMARK lines follow the ".b" entry with no directive between them, unlike Part6
        // and Part8, where directives sit between the two.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");
        script.Add(Conversation.QMARK + "Entrances One and Five are under attack!");

        // m1-11 is used here for three characters in turn (NINA_ANGRY, NINO_POUT and
        // SEVEN_NORMAL), each placed just before that character's last line in the scene. Mindy's
        // own last line is preceded by an m2-10 entry instead.
        script.Add(".c.m1-11.e" + Conversation.NINA_ANGRY);

        script.Add(Conversation.NINA + "We'll continue this conversation later! Nino, go get Ren\nand meet me at Entrance Five.");

        script.Add(".c.m1-11.e" + Conversation.NINO_POUT);
        script.Add(Conversation.NINO + "Okay! I hope that silver haired girl isn't there.");

        script.Add(".c.i2-2.e" + Conversation.SEVEN_NORMAL);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.SEVEN + "Apparently they're the ones that were defending the\nback Entrances.");
        script.Add(Conversation.SEVEN + "They said Entrances Seven and Six were destroyed...");

        script.Add(".c.m1-11.e" + Conversation.SEVEN_NORMAL);

        script.Add(Conversation.SEVEN + "I'm going to see what they're up to!");
        script.Add(Conversation.MINDY + "Okay. I'll get Minzy and we'll defend the Entrance One.\nBecareful!");
        script.Add(Conversation.MINDY + "I totally forgot about the back Entrances...");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_NORMAL);

        script.Add(Conversation.MINDY + "Anyways, I should hurry.");

        return script;
    }

    /// <summary>
    /// Minzy and Ren talk. REN constants go only to 2-4 or 1-4 in this scene, and an m1-11 entry
    /// with REN_MAD comes before his parting line. Mindy appears only through an i1-11 entry after
    /// the second QMARK line, immediately before she speaks, with no m entry after it.
    /// </summary>
    public static List<string> Part16_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.REN_TOUGH);
        script.Add(Conversation.MINZY + "What do you want?");
        script.Add(Conversation.REN + "Heh. I saw a glow.");
        script.Add(Conversation.MINZY + "Oh?");
        script.Add(Conversation.MINZY + "Was it a white light?");
        script.Add(Conversation.MINZY + "Maybe you should follow it.");
        script.Add(Conversation.REN + "Huh?");
        script.Add(".c.i2-4.e" + Conversation.REN_MAD);
        script.Add(Conversation.REN + "You...");

        // The two QMARK lines are split by Ren's lines and his m1-11 entry, so the entrance
        // message comes well after the alert.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");

        script.Add(".c.i1-4.e" + Conversation.REN_MAD);
        script.Add(Conversation.REN + "Oh crap!");

        script.Add(".c.m1-11.e" + Conversation.REN_MAD);

        script.Add(Conversation.REN + "We'll continue this conversation later.");

        script.Add(Conversation.QMARK + "Entrances One and Five are under attack!");
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_HAPPY);
        script.Add(".c.i1-11.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Minzy! Did you get some rest? Let's go!");
        script.Add(Conversation.MINZY + "Yeah, I did! Coming!");

        return script;
    }

    /// <summary>
    /// Victory scene. Slot 1-1 moves from HAPPY to EMBARASSED to SIGH, and 2-4 returns to
    /// MINZYV1_NORMAL before Minzy's last "Okay."
    /// </summary>
    public static List<string> Part17_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINDY + "We did it!");

        script.Add(Conversation.MINZY + "Haha.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.MINZY + "That was easy!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "I wouldn't exactly call it easy.");
        script.Add(Conversation.MINDY + "Let's head back!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.MINZY + "Okay.");

        return script;
    }

    /// <summary>
    /// Reunion scene. Mindy stays at 1-1, Minzy at 1-2 and Nina at 2-4, while Seven's constants
    /// move between 1-3 and 2-3 throughout. Nina's parenthesised lines are thoughts written as
    /// ordinary NINA entries, so nothing in the list marks them apart from the text itself.
    /// </summary>
    public static List<string> Part18_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i1-3.e" + Conversation.SEVEN_SMIRK);
        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.MINDY + "We're back!");

        script.Add(".c.i2-4.e" + Conversation.NINA_CLUELESS);
        script.Add(Conversation.MINZY + "We're back!");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.SEVEN + "Welcome back, Mindy!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "What about me!?");

        script.Add(Conversation.NINA + "*Stares at Minzy*");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_SMIRK);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.SEVEN + "Oh, I didn't see you there.");
        script.Add(Conversation.NINA + "(She looks familiar...)");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);

        script.Add(Conversation.MINZY + "(Hmm... so she doesn't recognize me.)");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.NINA + "*Stares at Mindy*");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.NINA + "(She must be Mindy.)");

        script.Add(".c.i2-4.e" + Conversation.NINA_SURPRISED);
        script.Add(Conversation.NINA + "(Unbelievable! That girl's aura has increased substantially\nsince the last time I saw her.)");

        script.Add(".c.i1-3.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.NINA + "(How's that even possible!?)");

        script.Add(".c.i1-3.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "Uh...");

        script.Add(Conversation.MINDY + "Uhmm... is something wrong, Princess?");

        script.Add(".c.i2-4.e" + Conversation.NINA_SURPRISED);
        script.Add(".c.i1-3.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.NINA + "Oh! Sorry, I was spacing out.");

        script.Add(".c.i1-3.e" + Conversation.SEVEN_SIGH);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.MINDY + "No, no. It's okay. Let me properly introduce myself.");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_HAPPY);
        script.Add(Conversation.SEVEN + "(Hah. This is going to be good.)");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(Conversation.MINDY + "My name is Mindy Aku--");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        // Two NONE narration entries bracket Mindy's interrupted introduction. The directives
        // between them switch the other three slots to NINA_CLUELESS, SEVEN_CLUELESS and
        // MINZYV1_SIGH.
        script.Add(Conversation.NONE + "Slide show of images began flashing through Mindy's\nmind's eye.");
        script.Add(".c.i2-4.e" + Conversation.NINA_CLUELESS);
        script.Add(".c.i2-3.e" + Conversation.SEVEN_CLUELESS);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "Uhmm...");
        script.Add(Conversation.NONE + "The flashing stopped.");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "(What!? What was that!? Why does it feel like I know the\nPrincess?)");

        script.Add(".c.i2-4.e" + Conversation.NINA_NORMAL);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.NINA + "Is something wrong?");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.MINDY + "No! I mean, no. Sorry, I spaced out.");
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.SEVEN + "(These girls sure space out a lot.)");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-3.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.NINA + "I guess we're even!");

        script.Add(Conversation.MINDY + "Haha. Okay. Please let me start over.");

        // Mindy's introduction breaks off with "--", a form that dialogue lines in this class use
        // wherever a speaker is cut off. It is part of the literal text and is not a directive.
        script.Add(Conversation.MINDY + "I'm Mindy Akumori, and I'm from Hysteria. I'm also\nthe Contractor of Sakura Number--");

        script.Add(".c.i2-4.e" + Conversation.NINA_SURPRISED);
        script.Add(Conversation.NINA + "Did you say Hysteria!?");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINDY + "Yes.");
        script.Add(Conversation.NINA + "(That nation has the most advanced technology among\nthe tweleve nations in the world!)");
        script.Add(".c.i2-4.e" + Conversation.NINA_CLUELESS);
        script.Add(".c.i1-3.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "(You've got to be kidding me.)");

        script.Add(Conversation.NINA + "(Aletheia and five other nations are crossing Hysteria's\nborders as we speak...)");
        script.Add(Conversation.NINA + "(These people are my enemies...)");

        script.Add(".c.i2-4.e" + Conversation.NINA_ANGRY);
        script.Add(Conversation.NINA + "(It is my duty to--)");

        script.Add(".c.i2-4.e" + Conversation.NINA_SURPRISED);
        script.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.MINDY + "Princess?");
        script.Add(Conversation.NINA + "Eeh! Sorry! I spaced out again.");

        // The alert is followed by Nina's thought and an m1-11 entry before the entrance message,
        // so three entries sit between the two QMARK lines.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.NINA + "(Perfect timing!)");

        script.Add(".c.m1-11.e" + Conversation.NINA_ANGRY);

        script.Add(".c.i1-3.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.NINA + "Please excuse me!");
        script.Add(Conversation.QMARK + "Entrances One and Five are under attack!");

        script.Add(".c.m1-11.e" + Conversation.NINA_ANGRY);

        // The same m2-10 pair as Part6, Part8 and Part10 comes after the alert, here followed by
        // three more Seven lines each preceded by a 2-3 change.
        script.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.m2-10.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.SEVEN + "She sure seems to be in a hurry...");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.SEVEN + "I guess I'll see you guys later.");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Seriously?");

        script.Add(".c.i2-3.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "Man... now what...");

        return script;
    }

    /// <summary>
    /// Short scene that ends with 1-1 on MINDYV1_SAD. Slot 2-4 is set twice, once NORMAL and once
    /// SIGH, before Minzy's single reply.
    /// </summary>
    public static List<string> Part19_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.MINDY + "Don't you think Nina was acting weird?");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "Who cares.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Be nice to them! They are defending the back Entrances\nafter all.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        script.Add(Conversation.MINDY + "W-wait... isn't this a test for me? Why is she helping me?");

        return script;
    }

    /// <summary>
    /// Argument between Mindy and Minzy that ends on an alert. Only Mindy gets an m2-10 entry,
    /// carrying MINDYV1_MAD, and Minzy's closing line is preceded by an i2-4 change to MINZYV1_SAD,
    /// not by an m entry.
    /// </summary>
    public static List<string> Part20_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.MINDY + "Where's everyone?");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINZY + "No idea.");

        script.Add(Conversation.MINDY + "...");
        script.Add(Conversation.MINZY + "...");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINDY + "I think I've met Princess Nina before in the past.");
        script.Add(Conversation.MINDY + "No, I think I've met all three of them. Princess Nina,\nNino, and Ren.");
        script.Add(Conversation.MINDY + "When I was introducing myself to the Princess, I had a\nflashback.");
        script.Add(Conversation.MINDY + "I don't know for sure though. I still can't connect the dots.");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "Try not to think too much about it.");
        script.Add(Conversation.MINZY + "(It's still too early...)");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "But I want to know!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Well, now it's not the time!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Then when!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "You're hiding something important from me!");

        script.Add(Conversation.MINZY + "Do you remember how a contract was formed between\nus?");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "A contract is formed by kissing! But what does that have\nto do with anything!?");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINZY + "Th-that's not what I meant!");
        script.Add(Conversation.MINZY + "Do you remember when and how did it happen!?");
        script.Add(Conversation.MINDY + "...");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "I-I don't remember! Why can't I remember?");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Gaah! Just trust me, Mindy! Now is not the time!");

        // Both QMARK lines follow the ".b" entry back to back here, as in Part15_ChapterOne.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");
        script.Add(Conversation.QMARK + "Entrances One and Five are under attack!");

        script.Add(Conversation.MINDY + "Fine! Tell me how long do I have to wait!");

        script.Add(Conversation.MINZY + "Gaah! I don't know! Three days?");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Fine! Three days!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.MINZY + "If she finds out too early, this will all be for nothing.\nI don't want her to suffer anymore... not ever again.");

        return script;
    }

    /// <summary>
    /// Reconciliation scene. Slot 1-1 goes from MAD to EMBARASSED to CRY and back to MAD, each
    /// change placed right before Mindy's next line.
    /// </summary>
    public static List<string> Part21_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "Minzy!");

        script.Add(Conversation.MINZY + "(Maybe I should apologize...)");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "I-I'm sorry!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINZY + "...");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_CRY);
        script.Add(Conversation.MINDY + "Minzy! I'm--");

        script.Add(Conversation.MINZY + "Okay, okay! I get it! I-I'll forgive you.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Three days! That's it!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "Yeah, yeah.");

        return script;
    }

    /// <summary>
    /// Mindy tells Seven about the flowers. Two NONE entries frame Minzy's interruption, with a 2-2
    /// change for MINZYV1_MAD between them. After the alert, Mindy's m2-10 comes before her last
    /// line, and Minzy's m2-10 comes only after Seven's and Minzy's silent lines.
    /// </summary>
    public static List<string> Part22_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SMIRK);
        script.Add(Conversation.SEVEN + "Welcome back, ladies!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINDY + "Thanks!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.MINDY + "Where's the Princess?");

        script.Add(Conversation.SEVEN + "No idea. I haven't seen her.");
        script.Add(Conversation.SEVEN + "My guess is as good as yours.");
        script.Add(Conversation.SEVEN + "Anyways, do you have time to fill me in now?");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.MINDY + "Okay, sure.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "Do you remember the flowers you gave me?");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.SEVEN + "Well, it was your sister who told me to give it to you.\nBut yeah, I do remember. What about it?");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        script.Add(Conversation.MINDY + "The flowers were the reason why I acted all weird.");
        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.MINDY + "It felt like I was experiencing life in another dimension,\nin another me.");
        script.Add(Conversation.SEVEN + "Uh...");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "I'm being serious! You talked to Minzy like you knew her\nfor years!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINDY + "But thats not possible, right?");
        script.Add(Conversation.SEVEN + "...");
        script.Add(Conversation.MINZY + "...");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        script.Add(Conversation.MINDY + "I couldn't tell the difference between that world and\nreality. That world felt so real.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "Remember the day when the flowers started to bloom in\nthis room?");
        script.Add(Conversation.MINDY + "Memories were like flying into me!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(Conversation.MINDY + "It felt like my mind was going to explode!");
        // This entry holds two "\n" breaks and so three segments within one dialogue line.
        script.Add(Conversation.MINDY + "As soon as I saw Minzy, I knew. I knew she was my Sakura.\nShe always has been. I've been a Contractor this entire\ntime!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINDY + "That's when we started to defend the Entrance One--");
        script.Add(Conversation.NONE + "Slide show of images began flashing through Seven's\nmind's eye.");
        script.Add(Conversation.MINDY + "So--");

        script.Add(".c.i2-2.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "That's enough, Mindy!");
        script.Add(Conversation.NONE + "The flashing has stopped.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "I'm talking to Seven, not you!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "(What the hell was that!?)");

        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");
        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.QMARK + "Entrances One and Five are under attack!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);

        script.Add(Conversation.MINDY + "Seven?");
        script.Add(Conversation.SEVEN + "Oh, sorry. Yeah, Minzy's right. I think I got everything.\nDon't worry about me, Mindy. Go defend Entrance One!");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_HAPPY);
        script.Add(Conversation.MINDY + "You sure? Okay... well let me know if you want to hear\nmore. Let's go, Minzy!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
        script.Add(Conversation.SEVEN + "...");
        script.Add(Conversation.MINZY + "...");

        script.Add(".c.m2-10.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.SEVEN + "...");

        return script;
    }

    /// <summary>
    /// Minzy explains the new Spirit. Her m1-11 entry with MINZYV1_EMBARASSED comes just before her
    /// "Come on!" line, and Mindy gets no m entry in this scene.
    /// </summary>
    public static List<string> Part23_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "Evil Bunny's going to be useful. We should use him.");
        script.Add(Conversation.MINZY + "He attacks with a crossbow and the bolts pierces through\nLeapie's Shield.");
        script.Add(Conversation.MINZY + "We can rely on a Spirit for those stupid birds now!");

        script.Add(Conversation.MINDY + "Hehe.");
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "Why's your face all red, Minzy?");
        script.Add(Conversation.MINZY + "It-it's nothing!");

        script.Add(".c.m1-11.e" + Conversation.MINZYV1_EMBARASSED);

        script.Add(Conversation.MINZY + "Come on! L-Let's go!");
        script.Add(Conversation.MINDY + "Okay!");

        return script;
    }

    /// <summary>
    /// Mirrors the end of Part23. Minzy's m1-11 with MINZYV1_EMBARASSED comes before her last line,
    /// and Mindy's SIGH is set afterwards, so her closing question follows it.
    /// </summary>
    public static List<string> Part24_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "Hehe.");

        script.Add(".c.m1-11.e" + Conversation.MINZYV1_EMBARASSED);

        script.Add(Conversation.MINZY + "I-I'll wait outside! Come out when you're ready!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "What's with her?");

        return script;
    }

    /// <summary>
    /// Both slots are set to HAPPY together, 1-1 first and 2-4 second, immediately before Minzy's
    /// closing line.
    /// </summary>
    public static List<string> Part25_ChapterOne() {
        List<string> script = new List<string>();
        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.MINDY + "Where did everyone go?");

        script.Add(Conversation.MINZY + "No idea.");

        script.Add(Conversation.MINZY + "No one was here.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "Oh well. Want to go try out our new Spirit?");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "Yes! Let's go!");

        return script;
    }

    /// <summary>
    /// After training. Both characters get an m1-11 entry: Minzy's comes before "Fine! Let's
    /// quickly go back!" and Mindy's before "Wait up, Minzy!", so each m entry precedes that
    /// character's last line.
    /// </summary>
    public static List<string> Part26_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_NORMAL);

        script.Add(Conversation.MINDY + "That wasn't so bad.");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "So easy.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(Conversation.MINDY + "I like this new Spirit!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_EMBARASSED);
        script.Add(Conversation.MINZY + "Haha. Good! We'll need him!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(Conversation.MINDY + "Let's go back and see if everyone's back!");

        script.Add(".c.i2-4.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "No! We should continue!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "But why!");

        script.Add(Conversation.MINZY + "We're not ready yet!");

        script.Add(Conversation.MINDY + "Ready for what!?");

        script.Add(Conversation.MINZY + "The next attack!");

        script.Add(Conversation.MINDY + "We'll just do what we usually do! It'll be easy.");

        script.Add(Conversation.MINZY + "No! Come on, Mindy. Let's continue!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        script.Add(Conversation.MINDY + "B-but...");

        script.Add(".c.m1-11.e" + Conversation.MINZYV1_MAD);

        script.Add(Conversation.MINZY + "Fine! Let's quickly go back!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "H-hey!");

        script.Add(".c.m1-11.e" + Conversation.MINDYV1_MAD);

        script.Add(Conversation.MINDY + "Wait up, Minzy!");

        return script;
    }

    /// <summary>
    /// Minzy starts at 1-1, and an m1-3 entry with the same MINZYV1_MAD follows Seven's question;
    /// her later directives use 2-3 and then 1-3. Mindy comes in through the i1-10 then m1-1 pair.
    /// Seven's m1-11 comes before his "Okay, okay!", and he is named again later by an m2-4 entry
    /// that stands alone, with no i2-11 before it.
    /// </summary>
    public static List<string> Part27_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "Welcome back, Minzy. Where's Mindy?");

        script.Add(".c.m1-3.e" + Conversation.MINZYV1_MAD);

        script.Add(Conversation.MINZY + "GET THE HELL OUT OF HERE, STUPID GUY!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "WOW! This is why I never welcome you back.");
        script.Add(Conversation.MINZY + "SHUT UP! SHUT UP! GET OUT!");

        script.Add(".c.m1-11.e" + Conversation.SEVEN_ANGRY);

        script.Add(Conversation.SEVEN + "Okay, okay! Just stop yelling at me!");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "...");

        script.Add(".c.i1-10.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.m1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "H-hey! Why were you in such a hurry!?");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINZY + "Wh-what!? I-I just needed to use the bathroom.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "Could've just told me.");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);

        script.Add(Conversation.MINDY + "Looks like no one is here again.");

        script.Add(Conversation.MINZY + "Let's go train some more!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);
        script.Add(Conversation.MINDY + "Fine.");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_SIGH);

        script.Add(Conversation.MINDY + "I'll meet you there. I'm going head to our room\nfirst.");

        script.Add(".c.i2-3.e" + Conversation.MINZYV1_SIGH);
        script.Add(".c.m2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.MINZY + "That was close.");
        script.Add(Conversation.SEVEN + "Oh yeah, Minzy. About Mindy...");

        script.Add(".c.i1-3.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Eeh! What are you doing back here!?");

        // Seven's revelation is split into short separate entries, each a SEVEN line, with the 1-3
        // and 2-4 changes placed between them to mark each shift.
        script.Add(Conversation.SEVEN + "I remembered everything. Our past...");
        script.Add(Conversation.SEVEN + "The cycle...");

        script.Add(".c.i1-3.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.MINZY + "...");
        script.Add(Conversation.SEVEN + "I won't say anything to her.");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
        script.Add(Conversation.SEVEN + "I won't screw up again.");
        script.Add(Conversation.SEVEN + "But she'll find out you know. She always did. It's\ninevitable.");
        script.Add(Conversation.SEVEN + "We've tried so many different things, so many different\nways.");
        script.Add(Conversation.SEVEN + "And the result? It's always the same.");

        script.Add(".c.i1-3.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Just leave us alone!");

        script.Add(".c.m1-11.e" + Conversation.SEVEN_SAD);
        script.Add(Conversation.SEVEN + "I'm going to get us out of here. I'll find a way.");
        script.Add(Conversation.SEVEN + "You'll see.");

        script.Add(".c.i1-3.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.MINZY + "...");

        return script;
    }

    /// <summary>
    /// Short scene in which Minzy's m1-11 entry comes between Mindy's question and Minzy's last
    /// line, followed by an i1-1 change to MINDYV1_SIGH.
    /// </summary>
    public static List<string> Part28_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.i2-4.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINDY + "What was that about!?");
        script.Add(Conversation.MINZY + "I-I was spacing out...?");

        script.Add(".c.m1-11.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SIGH);

        script.Add(Conversation.MINZY + "A-Anyways, we should get some rest while we can.");

        return script;
    }

    /// <summary>
    /// Seven and Minzy talk alone after Mindy's m2-10 entry. Minzy stays at 1-2 and Seven at 2-4
    /// for the long exchange. After the alert, Mindy is named again by an m1-1 entry with no i1-10
    /// before it, and the scene closes with the m2-10 pair carrying MINDYV1_MAD and MINZYV1_SAD.
    /// </summary>
    public static List<string> Part29_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
        script.Add(Conversation.MINDY + "Seven?");

        script.Add(Conversation.MINZY + "...");
        script.Add(Conversation.SEVEN + "...");

        script.Add(Conversation.SEVEN + "H-Hey, Mindy? Can you excuse us for a second?");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_SAD);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);

        script.Add(Conversation.MINDY + "Okay... I'll go get some rest.");
        script.Add(Conversation.SEVEN + "...");

        script.Add(Conversation.SEVEN + "In a few hours, Entrance One will get attacked, right?");

        script.Add(Conversation.MINZY + "...");

        script.Add(Conversation.SEVEN + "Mindy failed to defend the next attack. At least that's\nwhat my memories told me.");
        script.Add(Conversation.SEVEN + "If she fails, our memories will be erased again.");
        script.Add(Conversation.SEVEN + "The cycle will probably repeat itself again.");
        script.Add(Conversation.SEVEN + "Can't we help her?");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "It's not like we have any ideas on how defend the next\nattack.");
        script.Add(Conversation.MINZY + "The reason why we kept this a secret from her is because\nshe can't handle the truth.");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.MINZY + "She'll break down and the cycle would start over again.");
        script.Add(Conversation.MINZY + "I don't know how to break this cycle.");

        script.Add(Conversation.SEVEN + "What exactly happened? I wasn't there, so there was\nno way I could've known.");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "We were no match for the King.");
        script.Add(Conversation.MINZY + "Either we would get overrun by his Spirits or he would\njust destroy the Entrance himself.");
        script.Add(Conversation.MINZY + "He's too strong...");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "He kept golfing balls with his stupid staff.");
        script.Add(Conversation.MINZY + "When those golf balls touches our Spirits, they\nde-summon. It's not like we can keep summoning our\nSpirits.");
        script.Add(Conversation.MINZY + "We can't even block his stupid attacks!");
        script.Add(Conversation.MINZY + "There's nothing we can do!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "Why not just transform?");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "It's impossible.");
        script.Add(Conversation.MINZY + "We can't sustain that form long enough.");
        script.Add(Conversation.MINZY + "I hate to admit it, but we're too weak.");

        // This alert names a single entrance, unlike the earlier ones, which name two.
        script.Add(".bChangeBGMEndDemo"); //Demo's end BGM
        script.Add(Conversation.QMARK + "Alert! Alert!");
        script.Add(Conversation.QMARK + "Entrance One is under attack!");

        script.Add(Conversation.MINZY + "I guess it's time.");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Snap out of it, Minzy! Why do you sound so defeated?");
        script.Add(Conversation.SEVEN + "It's not like you. Just give it your all!");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "You think I don't know that!?");
        script.Add(Conversation.MINZY + "I--");

        script.Add(".c.m1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SAD);
        script.Add(Conversation.MINDY + "Minzy, let's go!");

        script.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
        script.Add(Conversation.MINZY + "R-right! Okay.");

        script.Add(".c.m2-10.e" + Conversation.MINDYV1_MAD);
        script.Add(".c.m2-10.e" + Conversation.MINZYV1_SAD);

        script.Add(Conversation.SEVEN + "(I don't understand. Why am I included in this cycle?\nWhat is my role in all of this?)");
        script.Add(Conversation.SEVEN + "(This makes no sense.)");

        return script;
    }

    /// <summary>
    /// Before the final defence. Four slots are filled at the start: 1-1 for Mindy, 2-2 for Nina,
    /// 2-3 for Nino and 2-4 for Ren. Nina then moves between 1-2 and 2-2 as the lines pass between
    /// her, Nino and Ren.
    /// </summary>
    public static List<string> Part30_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(".c.i2-2.e" + Conversation.NINA_NORMAL);
        script.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.REN_TOUGH);
        script.Add(Conversation.MINDY + "Princess!? Nino!? Ren!?");
        script.Add(Conversation.MINDY + "What are you guys doing here!?");

        script.Add(Conversation.REN + "Heh. Looks like you could use a hand.");

        script.Add(".c.i2-2.e" + Conversation.NINA_DONTCARE);
        script.Add(Conversation.NINA + "*Ahem* Please allow us to provide rear support.");
        script.Add(Conversation.NINA + "We shall channel our magic towards you and that s--");

        script.Add(".c.i1-2.e" + Conversation.NINA_ANGRY);
        script.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
        script.Add(Conversation.NINO + "Will rapidly regenerate your Energy and Spiritual Energy!");

        script.Add(".c.i2-2.e" + Conversation.NINA_DONTCARE);
        script.Add(".c.i2-3.e" + Conversation.NINO_POUT);
        script.Add(Conversation.NINA + "A-Anyways--");

        script.Add(".c.i1-2.e" + Conversation.NINA_ANGRY);
        script.Add(Conversation.REN + "We should be able to give you some Energy and Spiritual\nEnergy immediately.");

        // The expression here is written as the literal "Ren_Worry_8" rather than taken from
        // Conversation, so a search for Conversation members or a rename of one will not reach
        // this use. Part33 has the same literal.
        script.Add(".c.i2-4.eRen_Worry_8");
        script.Add(".c.i2-2.e" + Conversation.NINA_SIGH);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);

        script.Add(Conversation.MINDY + "R-Really!? But you guys...");
        script.Add(Conversation.NINA + "Now is not the time for explaination. Let us hurry!");

        script.Add(".c.i2-4.e" + Conversation.REN_MAD);
        script.Add(Conversation.REN + "Bring that son of a bitch down!");

        script.Add(".c.i2-3.e" + Conversation.NINO_MAD);
        script.Add(Conversation.NINO + "Let's do this!");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Okay!");

        return script;
    }

    /// <summary>
    /// Victory scene in which Nina and Nino are given m1-11 entries before Nina's "We'll head back
    /// first." Minzy's explanation is spread over separate entries, with a NONE narration pair
    /// around Mindy's recovered memories.
    /// </summary>
    public static List<string> Part31_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_HAPPY);
        script.Add(".c.i2-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-3.e" + Conversation.NINA_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.NINO_NORMAL);
        script.Add(Conversation.MINDY + "We did it! We did it!");

        script.Add(".c.i2-2.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.MINZY + "W-We actually did it!");

        script.Add(Conversation.NINA + "I'm glad we could help.");

        script.Add(".c.i1-2.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i1-1.e" + Conversation.MINDYV1_NORMAL);
        script.Add(Conversation.MINZY + "Why did you guys help us?");

        script.Add(Conversation.NINO + "The cycle! We don't want the cycle to start over again.");

        script.Add(Conversation.MINDY + "Cycle? What cycle?");

        script.Add(".c.i2-3.e" + Conversation.NINA_CLUELESS);
        script.Add(".c.i2-4.e" + Conversation.NINO_CLUELESS);
        script.Add(".c.i1-2.e" + Conversation.MINZYV1_SAD);
        // Spoken and thought text share one string here, split by "\n", so the speaker constant is
        // prefixed once for both parts. Minzy's line below uses the same form.
        script.Add(Conversation.NINA + "...\n(She doesn't know?)");
        script.Add(Conversation.NINO + "...");
        script.Add(Conversation.MINZY + "...\n(How did they know about the cycle?)");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_MAD);
        script.Add(Conversation.MINDY + "Minzy!");

        script.Add(".c.i2-2.e" + Conversation.MINZYV1_SAD);
        script.Add(".c.m1-11.e" + Conversation.NINA_NORMAL);
        script.Add(".c.m1-11.e" + Conversation.NINO_NORMAL);

        script.Add(Conversation.NINA + "We'll head back first.");

        script.Add(Conversation.MINDY + "Well!?");

        script.Add(Conversation.MINZY + "Well...");
        script.Add(Conversation.MINZY + "(Should I tell her?)");
        script.Add(Conversation.MINZY + "(I-I think it should be fine. We did beat the stupid King\nafter all.)");
        script.Add(Conversation.MINZY + "Remember when you told Seven you acted all weird and\nhow it felt like you were a different person?");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SAD);
        script.Add(Conversation.MINZY + "Well... all those events actually did happen.");
        script.Add(Conversation.MINZY + "From the very first day, you had always failed to defend\nthis Entrance.");
        script.Add(Conversation.MINZY + "We would start back from the very beginning, forgetting\nall our memories or only a small portion of our memories.");

        script.Add(".c.i1-1.e" + Conversation.MINDYV1_SLEEPY);
        script.Add(Conversation.NONE + "Slide show of images began flashing through Mindy's\nmind's eye.");
        script.Add(Conversation.MINZY + "Mindy?");
        // This narration entry holds two "\n" breaks, giving three segments in one NONE line.
        script.Add(Conversation.NONE + "The flashing stopped. She regained some of her\nmemories. She remembered her previous encounters with\nthe King and how the cycle had been repeating ever since.");
        script.Add(Conversation.MINDY + "S-Sorry, it's just a lot to take in.");


        script.Add(Conversation.MINZY + "Let's head back and get some rest.");

        return script;
    }

    /// <summary>
    /// Minzy at 1-1 and Seven at 2-4 talk. Nino enters through the i2-11 then m2-3 pair with
    /// NINO_MAD, and the scene ends on her "This is what happened!", after which Part33 opens with
    /// Seven's constant in 1-1.
    /// </summary>
    public static List<string> Part32_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
        script.Add(Conversation.SEVEN + "Congratulations!");
        script.Add(Conversation.MINZY + "T-Thanks.");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.SEVEN + "I told you I'd do something, wouldn't I?");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "And what exactly did you do? Cheer for us?");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "I convinced Princess to help!");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_EMBARASSED);
        script.Add(Conversation.MINZY + "O-Oh.");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "That's all you have to say?");
        script.Add(Conversation.MINZY + "So that's how they knew about the cycle.");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_HAPPY);
        script.Add(Conversation.SEVEN + "Yep. It was all me.");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_SIGH);
        script.Add(Conversation.MINZY + "Your still useless.");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "H-Hey!");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_NORMAL);
        script.Add(Conversation.MINZY + "But I guess you're useful sometimes.");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "It's not like I could help if even if I wanted to.");
        script.Add(Conversation.SEVEN + "The Sakura Platform doesn't even work for me.");
        script.Add(Conversation.SEVEN + "I'm trapped here, in this stupid place.");
        script.Add(Conversation.MINZY + "Then how did you find the Princess?");
        script.Add(Conversation.SEVEN + "I didn't. They found me. I guess it's because only Entrance\nOne was under attacked.");
        script.Add(Conversation.SEVEN + "I told her about the cycle and I guess she recovered some\nmemories of her past.");
        script.Add(Conversation.SEVEN + "And yeah... that's it.");

        // The second half of this pair uses 2-3, not the 2-4 of Part10 and Part13, so the slot
        // after the m letter varies by scene even when the first half is the same i2-11.
        script.Add(".c.i2-11.e" + Conversation.NINO_MAD);
        script.Add(".c.m2-3.e" + Conversation.NINO_MAD);
        script.Add(Conversation.NINO + "Let me tell you the whole story!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Woah! No! That's not necessary. Minzy has no interest\nwhatever you're about to say.");

        script.Add(".c.i1-1.e" + Conversation.MINZYV1_MAD);
        script.Add(Conversation.MINZY + "Hey, stupid guy! Don't interrupt Nino!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
        script.Add(Conversation.NINO + "This is what happened!");

        return script;
    }

    public static List<string> Part33_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i1-1.e" + Conversation.SEVEN_HAPPY);
        script.Add(".c.i2-2.e" + Conversation.NINA_NORMAL);
        script.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.REN_TOUGH);

        script.Add(Conversation.SEVEN + "Ladies, perfect timing.");

        script.Add(".c.i2-4.e" + Conversation.REN_MAD);
        script.Add(Conversation.REN + "Do I look like a lady to you, scum?");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_SIGH);
        // The backslash-escaped quotes put literal quote characters into the text, so the spoken
        // line contains "ladies" in quotes.
        script.Add(Conversation.SEVEN + "There's a reason why I said, \"ladies\".");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "Wait a second. Are you a crossdresser?");

        script.Add(".c.i2-4.e" + Conversation.REN_MAD);
        script.Add(Conversation.REN + "I've had enough of you!");

        script.Add(".c.i1-3.e" + Conversation.NINO_POUT);
        // The same literal "Ren_Worry_8" as in Part30 is used here instead of a Conversation
        // constant.
        script.Add(".c.i2-4.eRen_Worry_8");
        script.Add(Conversation.NINA + "What is it that you wish to tell us?");

        script.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
        script.Add(".c.i2-4.e" + Conversation.REN_TOUGH);

        script.Add(".c.i1-1.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "We need help! Entrance One is under attack!");

        script.Add(Conversation.REN + "Hah! Weaklings.");
        script.Add(Conversation.SEVEN + "You don't understand. We've been repeating this very\nsame event several times now.");

        script.Add(".c.i2-2.e" + Conversation.NINA_CLUELESS);
        script.Add(".c.i2-3.e" + Conversation.NINO_CLUELESS);
        script.Add(Conversation.SEVEN + "We're stuck in this cycle!");

        script.Add(Conversation.REN + "Look, pal. We're busy. We got better stuff to do.");
        script.Add(Conversation.REN + "If I were you, I'd move it.");

        script.Add(Conversation.SEVEN + "Better stuff like what? Going to the library?");

        script.Add(Conversation.REN + "What? How the hell do you know where we were going?");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "This exact event happened before!");
        script.Add(Conversation.SEVEN + "The result is always the same.");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.SEVEN + "We share a common goal. We want to get out of this hell\nhole.");
        script.Add(Conversation.SEVEN + "You guys want to return to Aletheia, don't you!? But you\ncan't.");

        script.Add(Conversation.REN + "I've heard en--");

        script.Add(".c.i1-2.e" + Conversation.NINA_ANGRY);
        script.Add(Conversation.NINA + "Ren!");

        script.Add(".c.i2-4.e" + Conversation.REN_SAD);
        script.Add(Conversation.REN + "...");

        script.Add(".c.i2-2.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.NINA + "Tell me, Seven. What exactly do you want?");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_NORMAL);
        script.Add(Conversation.SEVEN + "Let's work together! It's the only way.");

        script.Add(Conversation.NINA + "...");

        script.Add(".c.i2-4.e" + Conversation.REN_TOUGH);
        script.Add(Conversation.NINA + "Please excuse us for a second.");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_CLUELESS);
        script.Add(Conversation.SEVEN + "But...");

        script.Add(".c.m2-10.e" + Conversation.SEVEN_CLUELESS);

        script.Add(Conversation.SEVEN + "I guess.");

        script.Add(".c.i1-2.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.REN + "He's full of crap.");

        script.Add(Conversation.NINO + "Well... we were going to the library...");

        script.Add(Conversation.NINA + "We should help them.");

        script.Add(".c.i2-4.e" + Conversation.REN_MAD);
        script.Add(Conversation.REN + "What!? Princess, surely you dont believe him.");

        script.Add(".c.i1-2.e" + Conversation.NINA_SIGH);
        script.Add(Conversation.NINA + "He speaks the truth.");

        script.Add(Conversation.REN + "You mean we're actually stuck here? In a never ending\ncycle!?");
        script.Add(Conversation.NINA + "It seems that way. I had a feeling we knew them the very\nfirst day we've met them.");
        script.Add(Conversation.NINA + "The library can wait.");

        script.Add(".c.i2-4.e" + Conversation.REN_TOUGH);
        script.Add(Conversation.REN + "...");

        script.Add(".c.i1-2.e" + Conversation.NINA_NORMAL);
        script.Add(Conversation.REN + "Heh. I see you've made up your mind. As your Sakura, I\nhave faith in my master's decision.");

        script.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
        script.Add(Conversation.NINO + "Anything for you, Princess!");

        script.Add(Conversation.NINA + "You guys, thank you!");
        script.Add(Conversation.NINA + "*Ahem* Very well. Ren, please call Seven for me.");

        script.Add(".c.i2-2.e" + Conversation.NINA_NORMAL);
        script.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
        script.Add(Conversation.REN + "Hey Scum, GET OVER HERE.");
        script.Add(".c.i2-2.e" + Conversation.NINA_SIGH);

        script.Add(".c.m1-1.e" + Conversation.SEVEN_CLUELESS);
        script.Add(".c.i2-3.e" + Conversation.NINO_NORMAL);
        script.Add(Conversation.NINA + "We've decided to--");

        script.Add(".c.i2-2.e" + Conversation.NINA_CLUELESS);
        // Ren's condition is spread over two entries, and Seven's SIGH and ANGRY changes fall
        // between the spoken "Woof" lines, one directive per change.
        script.Add(Conversation.REN + "We'll help in one condition.");
        script.Add(Conversation.REN + "Bark like a dog.");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Wh-What!? No way in hell!");

        script.Add(Conversation.REN + "Then we refuse.");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "God damnit.");
        script.Add(Conversation.SEVEN + "Woof...");

        script.Add(Conversation.REN + "LOUDER!");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Woof!");

        script.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
        script.Add(Conversation.NINO + "Now go, \"Meooooooow!\"");

        script.Add(".c.i1-1.e" + Conversation.SEVEN_EMBARASSED);
        script.Add(Conversation.SEVEN + "M-Meo--");

        return script;
    }

    /// <summary>
    /// Continues Part33 with Seven at 2-4, Nino at 2-3 and Minzy at 1-1. Nino's m1-11 with
    /// NINO_HAPPY comes before her parting line, and a NONE narration entry closes the scene.
    /// </summary>
    public static List<string> Part34_ChapterOne() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        script.Add(".c.i2-4.e" + Conversation.SEVEN_EMBARASSED);
        script.Add(".c.i2-3.e" + Conversation.NINO_HAPPY);
        script.Add(".c.i1-1.e" + Conversation.MINZYV1_HAPPY);
        script.Add(Conversation.SEVEN + "Woah! Hey! Now you're just making stuff up!");
        script.Add(Conversation.NINO + "Nope. I never lie. Hehe.");

        script.Add(Conversation.MINZY + "Haha! I can't believe you guys made him do all that!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_ANGRY);
        script.Add(Conversation.SEVEN + "Hey! So Nina already agreed to help!? What was the\nwhole point of making me do all that!?");

        script.Add(".c.m1-11.e" + Conversation.NINO_HAPPY);
        script.Add(Conversation.NINO + "Look at the time! Gotta go!");

        script.Add(".c.i2-4.e" + Conversation.SEVEN_SIGH);
        script.Add(Conversation.SEVEN + "I've been played...");
        script.Add(Conversation.MINZY + "Haha.");
        // The final narration describes the rest of the scene in one NONE line, and no directive
        // follows it, so the last constants named are SEVEN_SIGH for 2-4 and MINZYV1_HAPPY for
        // 1-1.
        script.Add(Conversation.NONE + "They continued to chat for a few more minutes until\nMinzy decided to call it a day.");

        return script;
    }

    /// <summary>
    /// The only method that uses ".c.o" entries, and the only one that adds no dialogue line. After
    /// ".c.r" come two directives, MINDYV1_CRY for 1-1 and MINZYV1_MAD for 2-4, so the returned
    /// list holds exactly three entries.
    /// </summary>
    public static List<string> GameOver() {
        List<string> script = new List<string>();

        script.Add(".c.r");
        // The numbers here, 1-1 and 2-4, are the same pair the ".c.i" entries most often use for
        // Mindy and Minzy; only the letter after ".c." differs.
        script.Add(".c.o1-1.e" + Conversation.MINDYV1_CRY);
        script.Add(".c.o2-4.e" + Conversation.MINZYV1_MAD);

        return script;
    }

}
