/*
 * Assigns Ctrl+letter shortcut keys to WinForms menu items, using values read from the
 * application's appSettings configuration. Each of the seven public static methods reads one
 * appSettings entry by a fixed key. It compares the value with the single capital letters A
 * through Z and writes the matching Keys flag, combined with Keys.Control, into the given item's
 * ShortcutKeys. The methods share no state apart from the configuration they read, so they can be
 * called in any order. A setting that is absent or does not match leaves the item untouched.
 */
namespace xnoter
{
    using System.Configuration;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless: no field holds anything between calls. Calling a method again reads its setting
    /// again and assigns again, and one method may be applied to several items. If two methods are
    /// given the same item, the later one that matches decides the shortcut.
    /// </summary>
    public static class ShortcutKeys
    {
        /// <summary>
        /// Reads the value stored under "NKey". When that value is exactly one capital letter from
        /// A to Z, it sets item.ShortcutKeys to Control plus that letter; for example, the value
        /// "Q" yields Keys.Q | Keys.Control. Any other value is ignored, and the item keeps
        /// whatever shortcut it already had, which may be none.
        /// </summary>
        public static void SetNKey(ToolStripMenuItem item)
        {
            // AppSettings returns null when the key is missing from the config file. That null
            // reaches the switch, matches no case, and falls through, so a missing entry is not an
            // error here.
            string settingValue = ConfigurationManager.AppSettings["NKey"];

            // Matching uses plain string equality, case-sensitive and with no trimming, so "n", "
            // N" or "Ctrl+N" fall through every case. There is no default branch, so text that is
            // not recognised raises no exception and produces no feedback.
            switch (settingValue)
            {
                // Keys.A has the value 65 and Keys.Control is the modifier flag 0x20000 (131072).
                // The bitwise OR keeps both, giving 131137, which the menu item treats as Ctrl+A.
                case "A":
                    // The property is written only inside a matching case. So a null item throws
                    // only when the setting holds a recognised letter; with an absent or unmatched
                    // setting, a null item passes without error.
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                // Keys.Z is 90, so this last case gives 90 | 131072 = 131162. The letter members
                // run consecutively from 65 to 90, the same as the ASCII codes of the capital
                // letters.
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }

        /// <summary>
        /// Applies the same letter-to-Keys mapping as SetNKey, driven by the "IKey" entry instead.
        /// It does not clear ShortcutKeys when the value is unmatched. If this is called after
        /// another method on the same item, a shortcut set earlier stays in place whenever "IKey"
        /// is missing or not recognised.
        /// </summary>
        public static void SetIKey(ToolStripMenuItem item)
        {
            // ConfigurationManager loads the appSettings section once and serves later reads from
            // memory. Editing the config file while the program runs does not change what this
            // returns unless that section is refreshed.
            string settingValue = ConfigurationManager.AppSettings["IKey"];

            // Only the 26 values "A" through "Z" are recognised. Every case hard-codes
            // Keys.Control and nothing else, so digits, function keys, and modifiers such as Shift
            // or Alt cannot be expressed through this entry.
            switch (settingValue)
            {
                case "A":
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                // The value "I" gives Keys.I (73) | Keys.Control = 73 + 131072 = 131145.
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }

        /// <summary>
        /// Reads "FKey" and maps it the same way as the methods above. The code performs no check
        /// across settings: if "FKey" and another entry both hold the same letter, both items
        /// receive the same Ctrl+letter combination.
        /// </summary>
        public static void SetFKey(ToolStripMenuItem item)
        {
            // Only this one key is consulted. The result depends on no other setting and on no
            // earlier call to any method in the class.
            string settingValue = ConfigurationManager.AppSettings["FKey"];

            // The switch compares the raw text of the setting, so the config entry must hold the
            // capital letter alone. A trailing space, as in "F ", misses every case and leaves the
            // item unchanged.
            switch (settingValue)
            {
                case "A":
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                // The value "F" gives 70 | 131072 = 131142, so the item shows and responds to
                // Ctrl+F.
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }

        /// <summary>
        /// Reads the entry named "BSKey". The key name only decides which appSettings entry is
        /// looked up; the letter-to-Keys mapping is the same as in the other methods. The change is
        /// made on the item instance passed in, and the method returns nothing, so callers cannot
        /// tell whether a shortcut was applied.
        /// </summary>
        public static void SetBSKey(ToolStripMenuItem item)
        {
            // Like the other reads, a missing "BSKey" yields null and the switch below then skips
            // every case.
            string settingValue = ConfigurationManager.AppSettings["BSKey"];

            // No case handles lowercase letters or a full key name such as "Control+B". Only a
            // single capital letter reaches an assignment.
            switch (settingValue)
            {
                case "A":
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    // The value "S" gives 83 | 131072 = 131155.
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }

        /// <summary>
        /// Uses the same pattern, keyed on "MKey". Whenever the letter matches, the assignment
        /// happens unconditionally, whatever ShortcutKeys held before, including a value set by
        /// another method of this class.
        /// </summary>
        public static void SetMKey(ToolStripMenuItem item)
        {
            string settingValue = ConfigurationManager.AppSettings["MKey"];

            // Cases are checked by value, not in order of appearance, so the alphabetical order of
            // the cases has no effect on which one is chosen.
            switch (settingValue)
            {
                case "A":
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                // The value "M" gives 77 | 131072 = 131149.
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }

        /// <summary>
        /// Uses the same pattern, keyed on "RKey". With an unchanged configuration, calling it
        /// twice on the same item assigns the same value again, so repeated calls leave the result
        /// as it was.
        /// </summary>
        public static void SetRKey(ToolStripMenuItem item)
        {
            string settingValue = ConfigurationManager.AppSettings["RKey"];

            // A null or unmatched value leaves ShortcutKeys exactly as the caller left it. Any
            // default shortcut must already be on the item before this call if one is wanted.
            switch (settingValue)
            {
                case "A":
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                // The value "R" gives 82 | 131072 = 131154.
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }

        /// <summary>
        /// Uses the same pattern, keyed on "CKey". Letters such as C, V or X are treated no
        /// differently from any other letter. Whatever letter the entry holds becomes Ctrl plus
        /// that letter on this item, with no check against other uses of the same combination.
        /// </summary>
        public static void SetCKey(ToolStripMenuItem item)
        {
            // The lookup is by exact key name, so the config file must contain an entry named
            // "CKey" for this method to have any effect.
            string settingValue = ConfigurationManager.AppSettings["CKey"];

            switch (settingValue)
            {
                case "A":
                    item.ShortcutKeys = Keys.A | Keys.Control;
                    break;
                case "B":
                    item.ShortcutKeys = Keys.B | Keys.Control;
                    break;
                // The value "C" gives 67 | 131072 = 131139.
                case "C":
                    item.ShortcutKeys = Keys.C | Keys.Control;
                    break;
                case "D":
                    item.ShortcutKeys = Keys.D | Keys.Control;
                    break;
                case "E":
                    item.ShortcutKeys = Keys.E | Keys.Control;
                    break;
                case "F":
                    item.ShortcutKeys = Keys.F | Keys.Control;
                    break;
                case "G":
                    item.ShortcutKeys = Keys.G | Keys.Control;
                    break;
                case "H":
                    item.ShortcutKeys = Keys.H | Keys.Control;
                    break;
                case "I":
                    item.ShortcutKeys = Keys.I | Keys.Control;
                    break;
                case "J":
                    item.ShortcutKeys = Keys.J | Keys.Control;
                    break;
                case "K":
                    item.ShortcutKeys = Keys.K | Keys.Control;
                    break;
                case "L":
                    item.ShortcutKeys = Keys.L | Keys.Control;
                    break;
                case "M":
                    item.ShortcutKeys = Keys.M | Keys.Control;
                    break;
                case "N":
                    item.ShortcutKeys = Keys.N | Keys.Control;
                    break;
                case "O":
                    item.ShortcutKeys = Keys.O | Keys.Control;
                    break;
                case "P":
                    item.ShortcutKeys = Keys.P | Keys.Control;
                    break;
                case "Q":
                    item.ShortcutKeys = Keys.Q | Keys.Control;
                    break;
                case "R":
                    item.ShortcutKeys = Keys.R | Keys.Control;
                    break;
                case "S":
                    item.ShortcutKeys = Keys.S | Keys.Control;
                    break;
                case "T":
                    item.ShortcutKeys = Keys.T | Keys.Control;
                    break;
                case "U":
                    item.ShortcutKeys = Keys.U | Keys.Control;
                    break;
                case "V":
                    item.ShortcutKeys = Keys.V | Keys.Control;
                    break;
                case "W":
                    item.ShortcutKeys = Keys.W | Keys.Control;
                    break;
                case "X":
                    item.ShortcutKeys = Keys.X | Keys.Control;
                    break;
                case "Y":
                    item.ShortcutKeys = Keys.Y | Keys.Control;
                    break;
                // This is the last recognised value. Any other string, including lowercase
                // letters, longer text or null, leaves the item unchanged because the switch has
                // no default.
                case "Z":
                    item.ShortcutKeys = Keys.Z | Keys.Control;
                    break;
            }
        }
    }
}
