/*
 * Builds the prologue's scenes as ordered lists of strings, with one static method per scene, and
 * each call returns a new List<string>. Every method puts ".c.r" first and then adds two kinds of
 * entries. Command entries start with a dot, and many of them end in ".e" joined to a Conversation
 * expression constant. Text entries join a Conversation speaker constant to the spoken or narrated
 * line. No method takes arguments, branches or shares state, so each result depends only on the
 * Conversation constants it reads. A List keeps the order of its Add calls, so each command's
 * place among the text entries is fixed by the order of the calls.
 */
using System.Collections.Generic;

/// <summary>
/// Has no fields. Every member builds its list from string literals and Conversation constants, so
/// the scenes can be built in any order and any number of times with the same result.
/// </summary>
public static class PrologueScripts
{
    /// <summary>
    /// Builds the opening scene. As in every method here, the only outside input is the
    /// Conversation constants joined into the entries, so changing one of those constants changes
    /// the strings this method returns.
    /// </summary>
    public static List<string> Part1_Tutorial()
    {
        // Each call allocates its own list, so a caller can add, remove or reorder entries in the
        // result without changing what the next call returns.
        List<string> lines = new List<string>();
        // Every scene in this class adds this same literal first, so index 0 of each returned list
        // holds ".c.r". A new scene should keep it first to match the others.
        lines.Add(".c.r");

        // The + operator joins the literal and the constant with nothing between them. ".c.i1-1.e"
        // plus MINDYV1_SLEEPY becomes one string that starts with ".c.i1-1.e" and continues with
        // the constant's value.
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SLEEPY);
        // A text entry puts the speaker constant first and the line after it. Here the line is
        // only an ellipsis, so the entry is the MINDY constant followed by "...".
        lines.Add(Conversation.MINDY+"...");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"Wh-where am I...?");

        // Two command entries in a row both come before the next text line. The ".c.i" and ".c.m"
        // forms here differ only in that letter and in their digits, and they carry the same
        // MINZYV1_MAD constant.
        lines.Add(".c.i2-11.e"+Conversation.MINZYV1_MAD);
        lines.Add(".c.m2-4.e"+Conversation.MINZYV1_MAD);
        // The "\n" escape is part of the literal, so this one entry already holds a line break,
        // placed after "They're".
        lines.Add(Conversation.MINZY+"What the hell are you doing, Mindy!? Hurry up! They're\ncoming!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"Stop standing around!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"Shut up, Minzy! You're always...");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"Wait... Who is she? Wh-what's going on!?");

        //Suddenly hearing Seven's voice.
        lines.Add(Conversation.NONE+"Mindy heard a voice. It felt like someone was talking\nright beside her.");
        // A text entry can follow another text entry with no command between them, as here after
        // the NONE narration. Nothing in this class requires a ".c" entry before every line.
        lines.Add(Conversation.SEVEN+"Mindy? Are you o--");

        //Shows Mindy in confusion again, but with an expression this time.
        lines.Add(".c.i2-1.e"+Conversation.MINDYV1_CRY);
        lines.Add(Conversation.MINDY+"Seven?");

        // The expression constant is the same as two entries above, but the digits after ".c.i"
        // change from 2-1 to 1-1. The digits are typed into each literal, so editing one does not
        // change the other.
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_CRY);
        lines.Add(Conversation.MINDY+"Seven? Where are you?");

        //Hearing Seven again, but the message is cut off.
        lines.Add(".c.i2-1.e"+Conversation.MINDYV1_CRY);
        lines.Add(Conversation.SEVEN+"Min--");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"Mindy, are we doing this or what!?");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"Wh-what? What are we doing?");

        // Returns the filled list in Add order. The local variable is not stored anywhere, so the
        // caller holds the only reference.
        return lines;
    }

    /// <summary>
    /// Builds the second tutorial scene in the same way: a new list that starts with ".c.r" and is
    /// filled in order.
    /// </summary>
    public static List<string> Part2_Tutorial()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        // Two command entries come before the first text entry, so MINZY's first line sits at
        // index 3 of the returned list: index 0 is ".c.r" and indexes 1 and 2 are these codes.
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Come on, Mindy! Use your Fireball!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"F-Fireball!? I don't know what you're talking about!");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"I can't believe you forgot already...");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"I just taught you yesterday!");

        // These two MINDY lines have no command before them, so the last command entry before them
        // in the list is the MINZYV1_MAD code added above.
        lines.Add(Conversation.MINDY+"Yesterday? What are you talking about!?");
        lines.Add(Conversation.MINDY+"I was with my sister all day yesterday!");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        // The "\n" falls after "my", so this one string holds two lines of text.
        lines.Add(Conversation.MINZY+"Uhmm... no. You were with me. Are you seriously my\nmaster!? How are you even a Contractor!?");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"Gah! Whatever! I'll go over it again. Pay attention this\ntime!");

        return lines;
    }

    /// <summary>
    /// Builds the third tutorial scene. Besides ".c" codes, it adds a ".b" entry, which the earlier
    /// scenes in this class do not have.
    /// </summary>
    public static List<string> Part3_Tutorial()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.MINZY+"I can't believe we had to go through the basics again\ntoday.");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(Conversation.MINZY+"Aren't you lucky you have me as your Sakura!?");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"I don't understand...");

        lines.Add(Conversation.MINDY+"I used magic... How did I--");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"Mindy, you can't be serious.");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"We went over this yesterday!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"I told you! I was--");

        // This ".b" entry is a plain literal with no constant joined to it. It sits between
        // MINDY's cut-off line and SEVEN's shout, so moving it changes which text entries come
        // before and after it.
        lines.Add(".bFadeBGMTo0");

        lines.Add(Conversation.SEVEN+"MINDYYYYYY! WAKE UP!");

        // A NONE-prefixed narration entry ends the scene, with its "\n" after "something".
        lines.Add(Conversation.NONE+"Mindy's vision began to blur. She felt something\nremoved from her hands.");

        return lines;
    }

    /// <summary>
    /// Builds the hallway scene. It also adds ".c.s" entries, which none of the earlier scenes in
    /// this class use.
    /// </summary>
    public static List<string> Part4_InHallway()
    {

        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SLEEPY);
        lines.Add(".c.i1-3.e"+Conversation.SEVEN_ANGRY);
        // A ".c.s" entry carries a name and a signed number after the underscore, typed into the
        // literal: "-1" here, and values from 0 to 3 in later scenes. It has no ".e" part and no
        // constant joined to it.
        lines.Add(".c.sSeven_-1");
        lines.Add(Conversation.SEVEN+"Mindy!");

        lines.Add(".c.i1-3.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"Oh, thank god! You're finally awake!");

        lines.Add(Conversation.MINDY+"...");

        lines.Add(Conversation.SEVEN+"Are you okay?");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"Yeah... I think so. What happened?");

        lines.Add(Conversation.SEVEN+"A hole suddenly appeared underneath us and we fell\ndown.");

        lines.Add(".c.i1-3.e"+Conversation.SEVEN_SMIRK);
        // The SEVEN_SMIRK code added just before this line is the last command before it. The next
        // command switches the constant to SEVEN_SIGH.
        lines.Add(Conversation.SEVEN+"Luckily, I did a 360 back flip, landed on my feet, and held\nyou safely into my arms.");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(Conversation.MINDY+"Haha. Shut up! I'm being serious here!");

        lines.Add(".c.i1-3.e"+Conversation.SEVEN_SIGH);
        lines.Add(Conversation.SEVEN+"We actually did fall down.");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(".c.i1-3.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.MINDY+"But... that doesn't make any sense.");

        // This line and the two after it are MINDY text entries with no command entries between
        // them.
        lines.Add(Conversation.MINDY+"There's no hole on the ceiling...");

        lines.Add(Conversation.MINDY+"The ground is hard...");

        lines.Add(Conversation.MINDY+"I'm not even hurt!");

        lines.Add(".c.i1-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"What's going on...? Where are we?");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(".c.i1-3.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"Hmm... I'm not sure.");

        lines.Add(".c.i1-3.e"+Conversation.SEVEN_SIGH);
        lines.Add(Conversation.SEVEN+"But we should look around. There's no point of standing\nhere.");

        lines.Add(".c.i1-4.e"+Conversation.MINDYV1_SIGH);
        lines.Add(Conversation.MINDY+"I guess...");

        // ".c.m" entries here carry SEVEN and MINDY constants in turn, and each is followed by a
        // single text line.
        lines.Add(".c.m2-1.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"Let's check out that room over there.");

        lines.Add(".c.m2-2.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.MINDY+"Okay.");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"Hey! The Sakura flowers I gave you. Don't forget about\nthem!");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_SIGH);
        lines.Add(".c.i2-2.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(Conversation.MINDY+"Oh, whoops!");

        lines.Add(".c.m1-4.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.MINDY+"You go on ahead. I'll be right behind you.");

        lines.Add(".c.m2-10.e"+Conversation.SEVEN_SIGH);
        lines.Add(Conversation.SEVEN+"Forgetful as always. Man, I'm kind of hungry. I hope\nthere's food.");
        // The parentheses are plain characters inside the literal. Nothing in this class marks
        // this aside differently from a spoken line, apart from the text itself.
        lines.Add(Conversation.SEVEN+"(Well... your sister told me to give you the flowers,\nbut I'll claim the credit for now.)");

        lines.Add(".c.i1-4.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(Conversation.MINDY+"There you are!");

        // No command entry comes before this line, so the last command before it is still the
        // MINDYV1_HAPPY code above.
        lines.Add(Conversation.SEVEN+"Woah! Cosplayers!?");

        // The scene ends with a narration entry using the NONE prefix.
        lines.Add(Conversation.NONE+"Mindy picked up the flowers.");

        return lines;
    }

    /// <summary>
    /// Builds the fifth scene with the same opening layout as the second: ".c.r", then two codes,
    /// so the first text entry again sits at index 3.
    /// </summary>
    public static List<string> Part5_Tutorial()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINDY+"Shut up!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINDY+"Wait... I... Wh-what's going on!?");

        lines.Add(Conversation.MINDY+"Where am I!?");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
        lines.Add(Conversation.MINZY+"We're almost done here! Let's hurry up so we can get\nourself a new Spirit.");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"I don't know what you're talking about!");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Have you gone crazy, Mindy? You were the one that got\nus here!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"I... what?");

        // The last text entry is added just before the return, so nothing follows MINZY's line in
        // the list.
        lines.Add(Conversation.MINZY+"Forget it! They're coming!");
        return lines;
    }

    /// <summary>
    /// Builds a short scene that returns seven entries: ".c.r", two codes, MINZY's line, a ".c.m"
    /// code, a ".c.i" code, and MINDY's line.
    /// </summary>
    public static List<string> Part6_Tutorial()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(Conversation.MINZY+"Come on, Mindy! Let's try the new Spirit out!");

        // A command entry can stand on its own between text lines. This ".c.m" code and the ".c.i"
        // code after it are the two commands between MINZY's line and MINDY's line.
        lines.Add(".c.m1-11.e"+Conversation.MINZYV1_HAPPY);

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"W-wait! I still have questions!");

        return lines;
    }

    /// <summary>
    /// Builds the seventh scene. It is the first in this class with a ".c.s" entry whose name is
    /// MindyV1.
    /// </summary>
    public static List<string> Part7_Tutorial()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i1-2.e"+Conversation.MINZYV1_MAD);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        // This ".c.s" entry comes after two ".c.i" codes and before a ".c.m" code, so four
        // commands precede MINZY's first line.
        lines.Add(".c.sMindyV1_0");
        lines.Add(".c.m1-3.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Hey, where's that stupid guy!?");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(".c.i2-3.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINDY+"Did we just teleport here!? Wait!");

        lines.Add(".c.i2-3.e"+Conversation.MINZYV1_NORMAL);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"This place...");

        lines.Add(".c.i2-3.e"+Conversation.MINZYV1_SIGH);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"I know this place!");

        // The ".c.m1-11.e" prefix also appears in the sixth, ninth and tenth scenes, each time
        // joined to a MINZYV1 constant. Only the expression constant differs between those
        // entries.
        lines.Add(".c.m1-11.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Gaah! I can't take it anymore! Let's just hurry!");

        return lines;
    }

    /// <summary>
    /// Builds the room scene with three ".c.s" entries, each added directly after a ".c.i" code.
    /// </summary>
    public static List<string> Part8_InRoom()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        // The entries alternate ".c.i" then ".c.s" three times, so MINZY's first line lands at
        // index 7 of the returned list.
        lines.Add(".c.sSeven_2");
        lines.Add(".c.i2-3.e"+Conversation.MINZYV1_MAD);
        lines.Add(".c.sMindyV1_1");
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(".c.sMindyV1_0");
        lines.Add(Conversation.MINZY+"Stupid guy! What are you doing in our room!?");

        lines.Add(Conversation.MINDY+"Seven!?");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_SIGH);
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.SEVEN+"Minzy...");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_SMIRK);
        lines.Add(Conversation.SEVEN+"I prefer if you change the word stupid to awesome.");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"Or perhaps handsome, or maybe...");

        lines.Add(".c.i2-3.e"+Conversation.MINZYV1_SIGH);
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"SEVEN!");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_CLUELESS);
        lines.Add(Conversation.SEVEN+"Uhmm... is something wrong, Mindy?");

        // The "\n" falls after "you", so the question spans two lines in one entry.
        lines.Add(Conversation.MINDY+"What do you mean is something's wrong!? How do you\neven know Minzy!?");

        lines.Add(Conversation.SEVEN+"What do you mean...? She--");

        lines.Add(".c.i2-3.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Shut up! Shut up! Get out of here, stupid guy!");

        // ".c.m2-10.e" joined to SEVEN_SIGH also appears in the hallway scene, so both entries are
        // equal strings.
        lines.Add(".c.m2-10.e"+Conversation.SEVEN_SIGH);
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.SEVEN+"Okay! Okay! I was leaving anyways.");

        lines.Add(".c.i1-3.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Snap out of it, Mindy! We don't have time! Let's hurry\nup!");

        lines.Add(Conversation.MINDY+"(What's going on... I'm so confused...)");

        return lines;
    }

    /// <summary>
    /// Builds the ninth scene. A ".c.m1-11" code appears after the ellipsis exchange and before
    /// MINZY's last line.
    /// </summary>
    public static List<string> Part9_InRoom()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"Let's try our new Spirit out!");

        lines.Add(Conversation.MINDY+"...");

        // Only a MINZYV1_SAD code comes between MINDY's ellipsis and MINZY's own, so each
        // speaker's "..." is a separate text entry.
        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SAD);
        lines.Add(Conversation.MINZY+"...");

        lines.Add(".c.m1-11.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"Okay... Meet me in the lobby when you're ready.");

        return lines;
    }

    /// <summary>
    /// Builds the tenth scene. Command entries here only set expressions, with one ".c.m" code near
    /// the end.
    /// </summary>
    public static List<string> Part10_Base()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"Finally!");

        lines.Add(Conversation.MINDY+"...");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"Mindy, cheer up already!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_CRY);
        lines.Add(Conversation.MINDY+"No... please! I don't understand...");

        // A MINZY expression code comes before three MINDY text lines in a row. This is the only
        // command among them.
        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SAD);
        lines.Add(Conversation.MINDY+"Why am I here? I still don't know how we met!");

        lines.Add(Conversation.MINDY+"How does Seven know you!?");

        lines.Add(Conversation.MINDY+"This is so confusing... what's going on?");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"I'll explain everything after we try out our new Spirit,\nokay?");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"You will?");

        lines.Add(".c.m1-11.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.MINZY+"Yes, I will. Now let's go!");

        return lines;
    }

    /// <summary>
    /// Builds the eleventh scene, which returns seven entries in all.
    /// </summary>
    public static List<string> Part11_Leapie()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.MINDY+"You better tell me after this, Minzy!");

        lines.Add(Conversation.MINZY+"I will! Now let's do this!");

        // ".c.i1-4" here carries a MINZYV1 constant, while the ".c.i1-1" code after it carries a
        // MINDYV1 constant. Both come before MINZY's ellipsis.
        lines.Add(".c.i1-4.e"+Conversation.MINZYV1_SAD);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.MINZY+"...");

        return lines;
    }

    /// <summary>
    /// Builds the twelfth scene, which returns six entries: ".c.r", two codes, MINDY's line, one
    /// code and MINZY's line.
    /// </summary>
    public static List<string> Part12_AfterTutorial3()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"Tell me!");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"Gaah! Let's return to our room first!");

        return lines;
    }

    /// <summary>
    /// Builds the thirteenth scene. Most of its commands are ".c.i" codes set just before the line
    /// they precede.
    /// </summary>
    public static List<string> Part13_AfterTutorial3_InRoom()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"...");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"Well?");

        lines.Add(Conversation.MINDY+"Why am I here?");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
        lines.Add(Conversation.MINZY+"No idea.");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"Minzy!");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(Conversation.MINZY+"What!? How am I supposed to know?");

        lines.Add(Conversation.MINDY+"Then how can I use magic!? I thought only--");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"Have you forgotten already! You're a Sakura Contractor!");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
        // The "\n" falls after "life.", so the entry splits between its two sentences.
        lines.Add(Conversation.MINZY+"When we enter into a contract, your life is my life.\nMy life is your life.");

        lines.Add(Conversation.MINZY+"If I die, you die. If you die, I die. That's how this works.");

        lines.Add(Conversation.MINZY+"In return, you gain the ability to use magic powers.");

        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_MAD);
        lines.Add(Conversation.MINDY+"I know what's a Sakura Contractor! But how did I became\none!?");

        lines.Add(Conversation.MINDY+"That makes no sense! I don't remember entering into a\ncontract with you!");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_MAD);
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"You were the one who--");

        //Mindy's vision starts blurring.
        lines.Add(Conversation.MINZY+"The--");
        lines.Add(Conversation.NONE+"Mindy's vision began to blur.");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_NORMAL);
        lines.Add(Conversation.MINZY+"Do you understand now?");

        lines.Add(Conversation.MINDY+"...");

        lines.Add(".c.i2-4.e"+Conversation.MINZYV1_SIGH);
        lines.Add(Conversation.MINZY+"Why did you--");

        // A narration entry, a MINDYV1_CRY code and MINZY's cut-off line come one after another,
        // so a command sits between two text entries here.
        lines.Add(Conversation.NONE+"Mindy heard a voice and began to shake.");
        lines.Add(".c.i1-1.e"+Conversation.MINDYV1_CRY);
        lines.Add(Conversation.MINZY+"Any--");

        return lines;
    }

    /// <summary>
    /// Builds the fourteenth scene. After its two opening codes, it adds only one more command
    /// entry, and the rest are text.
    /// </summary>
    public static List<string> Part14_Hallway()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i1-3.e"+Conversation.SEVEN_CLUELESS);
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SLEEPY);
        lines.Add(Conversation.SEVEN+"Mindy! Mindy!?");
        lines.Add(Conversation.NONE+"Mindy regained conscious and noticed Seven shaking\nher.");
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.SEVEN+"Are you okay? Are you coming or what?");
        lines.Add(Conversation.MINDY+"Wh-what?");
        lines.Add(Conversation.SEVEN+"Uhmm... There's a sofa in the next room. Want to sit\ndown?");
        lines.Add(Conversation.SEVEN+"(Maybe she's going through puberty...)");
        lines.Add(Conversation.MINDY+"Okay...");
        // This narration holds two "\n" escapes, so the single entry spans three lines of text.
        lines.Add(Conversation.NONE+"Seven noticed the flowers on the ground. Mindy\nmust've dropped them while Seven was shaking her.\nHe picked up the flowers and walked into the room.");

        return lines;
    }

    /// <summary>
    /// Builds the fifteenth scene, the longest here. It uses NINO, REN and QMARK speaker constants
    /// and adds ".c.s" entries for Seven, Mindy, Nino and Ren.
    /// </summary>
    public static List<string> Part15_PrologueEnd()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_CLUELESS);
        lines.Add(".c.sSeven_1");
        lines.Add(".c.i2-3.e"+Conversation.MINDYV1_SAD);
        lines.Add(".c.sMindy_0");
        lines.Add(Conversation.SEVEN+"Are you feeling better, Mindy?");

        lines.Add(".c.i2-3.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(Conversation.MINDY+"Yeah, I feel a lot better. Thanks!");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"I'm glad.");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_HAPPY);
        lines.Add(Conversation.SEVEN+"This place is pretty awesome. It's like we're in some kind\nof super high tech--");

        lines.Add(".c.i2-3.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"(Was that... a dream?)");

        lines.Add(".c.i2-3.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        lines.Add(Conversation.SEVEN+"Oh and I also saw some cosplayers. They may have been\nholograms though.");

        lines.Add(Conversation.MINDY+"Holograms?");

        lines.Add(Conversation.SEVEN+"Yeah. They just stood at the center of that Sakura\nPlatform over there and just disappeared.");

        lines.Add(".c.i2-3.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"...");

        lines.Add(Conversation.MINDY+"(Could they also be Contractors?)");

        lines.Add(".c.i2-3.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(Conversation.SEVEN+"One of them was a dude holding a sword. He wore\nmetal plates in the most ridiculous places that\noffers like absolutely no protection.");

        lines.Add(Conversation.SEVEN+"The other one was dressed like a princess in blue dress,\nbut I didn't get a good look at her.");

        lines.Add(Conversation.SEVEN+"Oh and there's this maid. She looks like a c--");

        //Ren and Nino shows up.
        lines.Add(".c.i2-11.e"+Conversation.NINO_CLUELESS);
        // The ".c.i2-11" code, this ".c.s" entry and the ".c.m2-4" code all come before the next
        // text line. The ".c.i" and ".c.m" codes carry the same NINO_CLUELESS constant.
        lines.Add(".c.sNino_3");
        lines.Add(".c.m2-4.e"+Conversation.NINO_CLUELESS);
        lines.Add(".c.i1-1.e"+Conversation.SEVEN_EMBARASSED);
        lines.Add(Conversation.SEVEN+"C-cat!");

        lines.Add(".c.i1-3.e"+Conversation.MINDYV1_EMBARASSED);
        lines.Add(Conversation.MINDY+"C-cat!?");

        lines.Add(".c.m1-2.e"+Conversation.MINDYV1_EMBARASSED);
        lines.Add(".c.m2-4.e"+Conversation.NINO_HAPPY);
        lines.Add(Conversation.NINO+"Ren! I found the flowers!");

        lines.Add(".c.i2-11.e"+Conversation.REN_TOUGH);
        lines.Add(".c.sRen_2");
        lines.Add(".c.m2-3.e"+Conversation.REN_TOUGH);
        lines.Add(".c.i1-2.e"+Conversation.MINDYV1_NORMAL);
        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        // Five command entries sit between NINO's line and this one: three ".c" codes with
        // REN_TOUGH, MINDYV1_NORMAL and SEVEN_NORMAL constants, plus a ".c.sRen_2" entry and a
        // ".c.m2-3" code.
        lines.Add(Conversation.REN+"Heh.");

        lines.Add(Conversation.REN+"Ah, so that's what it looks like. Give it to us.");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_HAPPY);
        lines.Add(Conversation.SEVEN+"Wooah. They're real!");

        lines.Add(Conversation.SEVEN+"Despite how goofy he looks, his metal plates are in a\npretty good position now that I think of it.");

        lines.Add(Conversation.MINDY+"Uhmm... Seven. I don't think this is a good time to\nmess around.");

        lines.Add(".c.i1-1.e"+Conversation.SEVEN_NORMAL);
        lines.Add(".c.i2-3.e"+Conversation.REN_MAD);
        lines.Add(Conversation.REN+"What!? This freaking guy pisses me off.");

        //Ren is about to attack Seven, but Nino stops him.
        lines.Add(Conversation.NONE+"Ren unsheathed his sword.");
        lines.Add(Conversation.REN+"You'll regret ever crossing paths with me.");

        lines.Add(".c.i2-4.e"+Conversation.NINO_MAD);
        lines.Add(Conversation.NINO+"Stop, Ren! Princess is never going to forgive you again.");

        lines.Add(".c.i2-3.e"+Conversation.REN_SAD);
        lines.Add(Conversation.REN+"...");

        lines.Add(Conversation.NINO+"We need to get those flowers back to Princess!");

        lines.Add(".c.i2-3.e"+Conversation.REN_TOUGH);
        lines.Add(Conversation.REN+"Alright, I'll be nice. You have 5 seconds to hand it over or\nI'll chop your--");

        lines.Add(".c.i2-4.e"+Conversation.NINO_CLUELESS);
        lines.Add(".c.i2-3.e"+Conversation.REN_MAD);
        lines.Add(".c.i1-2.e"+Conversation.MINDYV1_MAD);
        // This ".b" literal comes after three ".c.i" codes and before the two QMARK alert lines.
        // The sixteenth scene adds the same literal before its own alerts.
        lines.Add(".bChangeBGMEndDemo");
        lines.Add(Conversation.QMARK+"Alert! Alert!");
        lines.Add(Conversation.QMARK+"Entrances One and Seven are under attack!");
        
        lines.Add(".c.i1-3.e"+Conversation.REN_MAD);
        // ".c.i1-3" here joins REN_MAD, and the next code, ".c.i2-3", also joins REN_MAD, though
        // the line after that one is spoken by NINO.
        lines.Add(Conversation.REN+"What!? We have to get back to the Princess!");

        lines.Add(".c.i2-3.e"+Conversation.REN_MAD);
        lines.Add(Conversation.NINO+"Wait, Ren! The flowers!");

        lines.Add(".c.i2-1.e"+Conversation.SEVEN_CLUELESS);
        lines.Add(".c.i2-2.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINDY+"...");

        lines.Add(Conversation.SEVEN+"Wh-what the!?");

        lines.Add(Conversation.REN+"Impossible! It's chosen a master?");

        lines.Add(".c.i2-1.e"+Conversation.SEVEN_ANGRY);
        lines.Add(Conversation.SEVEN+"It-it's growing!");

        // Returns after SEVEN's last line, so that text entry is the final element.
        return lines;
    }

    /// <summary>
    /// Builds the sixteenth scene, which sets ".c.s" entries for Seven and Mindy before any text is
    /// added.
    /// </summary>
    public static List<string> Part16_DemoEnd()
    {
        List<string> lines = new List<string>();
        lines.Add(".c.r");

        lines.Add(".c.i2-3.e"+Conversation.SEVEN_CLUELESS);
        lines.Add(".c.sSeven_0");
        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_MAD);
        lines.Add(".c.sMindy_1");
        lines.Add(".c.i1-1.e"+Conversation.MINZYV1_NORMAL);
        lines.Add(Conversation.MINZY+"...");

        lines.Add(Conversation.MINDY+"Mi-miii-min");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_SAD);
        lines.Add(Conversation.MINZY+"I am Sakura Number Negative 3, one of the three\nSpiritmasters.");

        lines.Add(Conversation.MINZY+"I have the power to summon Spirits.");

        lines.Add(Conversation.MINZY+"Are you the one who will command them?");

        lines.Add(Conversation.MINDY+"I... I don't understand. Is that you, Minzy?");

        lines.Add(Conversation.MINZY+"...");

        lines.Add(Conversation.MINZY+"Are you... my master?");

        lines.Add(".c.i2-4.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(Conversation.MINDY+"It's really her... Minzy! You're my Sakura!");

        lines.Add(".c.i1-1.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(Conversation.MINZY+"Oh? So you remember me, Master.");

        lines.Add(Conversation.MINZY+"I thought you've forgotten me.");

        // The ".b" entry comes after MINZY's line and before the first QMARK alert. Unlike the
        // fifteenth scene, a MINZY line sits between the two alerts.
        lines.Add(".bChangeBGMEndDemo");

        lines.Add(Conversation.QMARK+"Alert! Alert!");

        lines.Add(Conversation.MINZY+"Shall we, Master?");

        lines.Add(Conversation.QMARK+"Entrances One and Seven are under attack!");

        // Two ".c.m2-10" codes are added one after the other, with MINDYV1_HAPPY and MINZYV1_HAPPY
        // constants, and both come before MINDY's line.
        lines.Add(".c.m2-10.e"+Conversation.MINDYV1_HAPPY);
        lines.Add(".c.m2-10.e"+Conversation.MINZYV1_HAPPY);
        lines.Add(Conversation.MINDY+"Let's go!");

        lines.Add(Conversation.MINDY+"And don't call me Master!");

        // SEVEN's two closing lines have no command entries between them, and the "\n" in the
        // first falls after "even".
        lines.Add(Conversation.SEVEN+"Uhmm... can someone fill me in here? How is this even\npossible? When have you guys formed a contract?");
        
        lines.Add(Conversation.SEVEN+"How do you guys know each other? H-hey!");
        
        return lines;
    }
}
