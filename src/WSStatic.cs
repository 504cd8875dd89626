using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Shared constants and helpers: field sizes, colours, text formatting, enemy level scaling, the
/// save folder and the save file cipher.
/// </summary>
public static class WSStatic
{
    #region Field
    /// <summary>
    /// A tile of the playing field: 128 wide (SneakyCat's 8 tiles are 1024), 135 high (one row).
    /// </summary>
    public const float TILE_WIDTH = 128f;
    public const float TILE_HEIGHT = 135f;

    /// <summary>
    /// Sorting order steps above the owner for a freeze effect and for a health bar.
    /// </summary>
    public const int FREEZE_LAYER = 1;
    public const int BAR_LAYER = 2;
    #endregion

    #region Save key
    /// <summary>
    /// Part of the save file key and iv. Changing it makes existing saves unreadable.
    /// </summary>
    public const string KPP = "Wsd#Kpp";
    #endregion

    #region Colours
    public static readonly Color GRADE_C_COLOR = new Color(1f, 1f, 1f, 1f);
    public static readonly Color GRADE_B_COLOR = new Color(0.4f, 0.85f, 0.4f, 1f);
    public static readonly Color GRADE_A_COLOR = new Color(0.3f, 0.6f, 1f, 1f);
    public static readonly Color GRADE_S_COLOR = new Color(0.75f, 0.4f, 1f, 1f);
    public static readonly Color GRADE_SS_COLOR = new Color(1f, 0.6f, 0.2f, 1f);
    public static readonly Color GRADE_SSS_COLOR = new Color(1f, 0.25f, 0.3f, 1f);

    public static readonly Color MODE_INACTIVE_COLOR = new Color(0.5f, 0.5f, 0.5f, 1f);
    public static readonly Color MODE_CANT_SELECT_COLOR = new Color(0.2f, 0.2f, 0.2f, 1f);

    public static readonly Color CAPACITY_EQUIP_COLOR = new Color(1f, 0.6f, 0.6f, 1f);
    public static readonly Color CATEGORY_SELECT_COLOR = new Color(1f, 0.72f, 0.82f, 1f);

    public static readonly Color PATH_LINE_COLOR = new Color(1f, 0.72f, 0.82f, 1f);
    public static readonly Color AVAILBLE_LINE_COLOR = new Color(1f, 1f, 1f, 1f);
    public static readonly Color UNAVAILBLE_LINE_COLOR = new Color(0.3f, 0.3f, 0.3f, 1f);

    public static readonly Color COLOR_SPRITE_FROZEN = new Color(0.55f, 0.8f, 1f, 1f);
    public static readonly Color COLOR_SPRITE_DEFAULT = new Color(1f, 1f, 1f, 1f);

    /// <summary>
    /// Where the large menu tooltips appear.
    /// </summary>
    public static readonly Vector3 MENU_TOOLTIP_MAIN_LOCATION = new Vector3(960f, 860f, 0f);
    #endregion

    #region Constants
    private const int WAVES_PER_SURVIVAL_LEVEL = 15;
    private const float SPIRIT_EXP_MODIFIER = 0.2f;
    private const int SPIRIT_EXP_BASE = 30;
    private const string DATA_FRAGMENT_PREFIX = "DFG";
    #endregion

    #region Levels
    /// <summary>
    /// The level an enemy is spawned at. Hard and Insane raise every enemy at or below the
    /// heroine's level to one above it; survival then adds one level for every 15 waves cleared.
    /// </summary>
    public static int GetScaleSpiritLevel(int level)
    {
        WingedSakuraDefence wsd = WingedSakuraDefence.Instance;
        PlayerController controller = PlayerController.Instance;
        PlayerCharacter player = controller != null ? controller.Player : null;

        if (wsd == null || player == null)
            return level;

        if ((wsd.LevelMode == Modes.LevelModes.Hard || wsd.LevelMode == Modes.LevelModes.Insane) &&
            level <= player.Level_)
            level = player.Level_ + 1;

        if (wsd.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
            level += Math.Max(0, player.SurvivalCurrentWaveNumber - 1) / WAVES_PER_SURVIVAL_LEVEL;

        return level;
    }

    /// <summary>
    /// A new level 1 spirit with the spirits' experience curve.
    /// </summary>
    public static AllySpirit CreatePreGenSpirit(string spiritName)
    {
        return new AllySpirit(spiritName, SPIRIT_EXP_MODIFIER, SPIRIT_EXP_BASE);
    }

    /// <summary>
    /// True for an "Empty" placeholder slot.
    /// </summary>
    public static bool RemoveEmpty(AllySpirit spirit)
    {
        return spirit == null || spirit.Name_ == "Empty";
    }

    public static void Shuffle<T>(ref List<T> list)
    {
        for (int i = list.Count - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            T temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }
    }
    #endregion

    #region Text
    /// <summary>
    /// A key's name as shown to the player: "Alpha1" shows as "1".
    /// </summary>
    public static string GetFormatString(string s)
    {
        if (s.StartsWith("Alpha") && s.Length > "Alpha".Length)
            return s.Substring("Alpha".Length);
        return s;
    }

    /// <summary>
    /// "SpiritualEnergyBoost" becomes "Spiritual Energy Boost".
    /// </summary>
    public static string AddSpaceBetweenCapitalLetters(this string s)
    {
        if (string.IsNullOrEmpty(s))
            return s;

        StringBuilder sb = new StringBuilder(s.Length + 4);
        sb.Append(s[0]);
        for (int i = 1; i < s.Length; i++)
        {
            char c = s[i];
            char prev = s[i - 1];
            bool nextIsLower = i + 1 < s.Length && char.IsLower(s[i + 1]);
            if (char.IsUpper(c) && prev != ' ' && (char.IsLower(prev) || char.IsDigit(prev) || (char.IsUpper(prev) && nextIsLower)))
                sb.Append(' ');
            sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// "FirstEntrance" becomes "First Entrance".
    /// </summary>
    public static string FormatEntranceString(LevelSelectMenu.Entrance entrance)
    {
        return entrance.ToString().AddSpaceBetweenCapitalLetters();
    }

    /// <summary>
    /// Damage and heal numbers: thousands grouped, at most one decimal ("1,250", "2.5").
    /// </summary>
    public static string FormatNumberString(float number)
    {
        return number.ToString("#,0.#");
    }

    /// <summary>
    /// Seconds as hh:mm:ss; hours are not capped.
    /// </summary>
    public static string GetTime(float seconds)
    {
        int total = Math.Max(0, (int)seconds);
        int hh = total / 3600;
        int mm = (total % 3600) / 60;
        int ss = total % 60;
        return hh.ToString("00") + ":" + mm.ToString("00") + ":" + ss.ToString("00");
    }

    /// <summary>
    /// Width and height of the text mesh's rendered bounds.
    /// </summary>
    public static Vector2 GetTextSize(tk2dTextMesh textMesh)
    {
        Bounds bounds = textMesh.renderer.bounds;
        return new Vector2(bounds.max.x - bounds.min.x, bounds.max.y - bounds.min.y);
    }

    /// <summary>
    /// The reward tooltip: one line per distinct reward, coloured by grade, such as
    /// "Wood Bow [B]" or "Data Fragment: Cannon [A]".
    /// </summary>
    public static string GetFormatedRewardList(List<string> rewards)
    {
        List<string> lines = new List<string>();
        foreach (string reward in rewards)
        {
            bool isDataFragment;
            Item item = CreateRewardItem(reward, out isDataFragment);
            if (item == null)
                continue;

            string name = item.GetDisplayName().Replace('\n', ' ');
            UnlockRecipe recipe = item as UnlockRecipe;
            if (recipe != null)
                name = "Recipe: " + recipe.recipeItem.GetDisplayName().Replace('\n', ' ');
            if (isDataFragment)
                name = "Data Fragment: " + name;

            string line = "^C" + ColorToHex(item.GradeColor) + name + " [" + item.Grade_ + "]^cFFFF";
            if (!lines.Contains(line))
                lines.Add(line);
        }
        return string.Join("\n", lines.ToArray());
    }

    /// <summary>
    /// Builds the item a reward string names ("Class_Grade" or "Class_Grade_ItemClass", "DFG" in
    /// front for a data fragment), as LevelFinishItemSelect does.
    /// </summary>
    private static Item CreateRewardItem(string reward, out bool isDataFragment)
    {
        string[] parts = reward.Split('_');
        string className = parts[0];
        isDataFragment = className.Length > DATA_FRAGMENT_PREFIX.Length && className.StartsWith(DATA_FRAGMENT_PREFIX);
        if (isDataFragment)
            className = className.Substring(DATA_FRAGMENT_PREFIX.Length);

        Item.Grade grade = Item.Grade.C;
        if (parts.Length > 1 && Enum.IsDefined(typeof(Item.Grade), parts[1]))
            grade = (Item.Grade)Enum.Parse(typeof(Item.Grade), parts[1]);

        Type itemClass = Type.GetType(className);
        if (itemClass == null)
            return null;

        if (parts.Length > 2 && !string.IsNullOrEmpty(parts[2]))
        {
            Type innerClass = Type.GetType(parts[2]);
            if (innerClass == null)
                return null;
            Item inner = (Item)Activator.CreateInstance(innerClass, new object[] { grade });
            return (Item)Activator.CreateInstance(itemClass, new object[] { inner });
        }
        return (Item)Activator.CreateInstance(itemClass, new object[] { grade });
    }

    private static string ColorToHex(Color color)
    {
        return ((int)(Mathf.Clamp01(color.r) * 255)).ToString("X2") +
               ((int)(Mathf.Clamp01(color.g) * 255)).ToString("X2") +
               ((int)(Mathf.Clamp01(color.b) * 255)).ToString("X2") + "FF";
    }
    #endregion

    #region Files
    /// <summary>
    /// The save folder, ending with a separator so file names can be appended.
    /// </summary>
    public static string GetPath()
    {
        string path = Application.persistentDataPath;
        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);
        if (!path.EndsWith("/") && !path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            path += "/";
        return path;
    }

    /// <summary>
    /// Wraps the stream in an AES writer keyed by the two strings. Closing it finishes the cipher
    /// and closes the stream.
    /// </summary>
    public static Stream Encrypt(Stream stream, string key, string iv)
    {
        using (Aes aes = CreateCipher(key, iv))
        {
            return new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write);
        }
    }

    /// <summary>
    /// Wraps the stream in an AES reader keyed by the two strings, the counterpart of Encrypt.
    /// </summary>
    public static Stream Decrypt(Stream stream, string key, string iv)
    {
        using (Aes aes = CreateCipher(key, iv))
        {
            return new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read);
        }
    }

    /// <summary>
    /// AES-256 in CBC mode: the key is the SHA-256 of the key string, the iv the first 16 bytes of
    /// the SHA-256 of the iv string.
    /// </summary>
    private static Aes CreateCipher(string key, string iv)
    {
        Aes aes = Aes.Create();
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        using (SHA256 sha = SHA256.Create())
        {
            aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            byte[] ivHash = sha.ComputeHash(Encoding.UTF8.GetBytes(iv));
            byte[] ivBytes = new byte[16];
            Array.Copy(ivHash, ivBytes, ivBytes.Length);
            aes.IV = ivBytes;
        }
        return aes;
    }
    #endregion
}
