/*
 * Registers and releases Windows global hot keys for a window handle through user32's
 * RegisterHotKey and UnregisterHotKey. RegisterShortKey binds Alt+Shift+P under the id
 * WM_HOTKEY_TEXT_MODE, and UnRegisterShortKey releases that same id, so both should be called with
 * the same handle. A private helper builds a hot key from an "Env" INI entry such as "Ctrl + Shift
 * + R". It maps every token except the last to modifier bits and converts the last token to a key
 * code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solnoren.Framework.Common;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Util {
    public class UserShortKeyUtil {
        public const int WM_HOTKEY_PAGEUP = 1;	        // PageUp 키를 눌렀을 때
        public const int WM_HOTKEY_PAGEDN = 2;	        // PageDown 키를 눌렀을 때	
        public const int WM_HOTKEY_KEY_R = 3;	        // R 키를 눌렀을 때
        public const int WM_HOTKEY_KEY_S = 4;	        // S 키를 눌렀을 때
        public const int WM_HOTKEY_KEY_N = 5;	        // N 키를 눌렀을 때
        public const int WM_HOTKEY_KEY_P = 6;           // P 키를 눌렀을 때 
        public const int WM_HOTKEY_SENSE_INIT = 7;      // 센스리더 초기화를 눌렀을 때
        /// <summary>
        /// Id passed to both RegisterHotKey and UnregisterHotKey; Windows reports it in the
        /// WM_HOTKEY message's wParam when the combination is pressed.
        /// </summary>
        public const int WM_HOTKEY_TEXT_MODE = 0x3008;  // 텍스트뷰어

        [DllImport("user32.dll")]
        static extern int RegisterHotKey(int hwnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        static extern int UnregisterHotKey(int hwnd, int id);

        /// <summary>
        /// Bit values match what RegisterHotKey expects in fsModifiers, so members can be OR'd and
        /// cast to int directly.
        /// </summary>
        [Flags]
        public enum KeyModifiers {
            None     = 0,
            Alt      = 0x01,
            Control  = 0x02,
            Shift    = 0x04,
            Windows  = 0x08
        }

        private static void RegisterSenseReaderHotKey(int handle, int KeyID, string key) {
            // Lookup is by the upper-cased token, so "ctrl", "Ctrl" and "CONTROL" all give the
            // Control bit.
            Dictionary<string, int> dicKeyModifires = new Dictionary<string, int>();
            dicKeyModifires.Add("ALT", (int)KeyModifiers.Alt);
            dicKeyModifires.Add("SHIFT", (int)KeyModifiers.Shift);
            dicKeyModifires.Add("CONTROL", (int)KeyModifiers.Control);
            dicKeyModifires.Add("CTRL", (int)KeyModifiers.Control);
            dicKeyModifires.Add("WINDOWS", (int)KeyModifiers.Windows);

            // Spaces are stripped before splitting, so "Ctrl + Shift + R" becomes ["Ctrl",
            // "Shift", "R"].
            String[] strkey = SCIni.GetIniValue("Env", key, SCIni.CONFIG_INI_PATH).Replace(" ", "").Split('+');
            int keyModifier = 0;

            // Every token but the last is treated as a modifier, and unknown names add no bit;
            // with a single token the loop does not run and keyModifier stays 0.
            for (int i = 0; i <= strkey.Length - 2; ++i) {
                if (dicKeyModifires.ContainsKey(strkey[i].ToUpper())) {
                    keyModifier |= dicKeyModifires[strkey[i].ToUpper()];
                }
            }

            KeysConverter kc = new KeysConverter();
            // The last token is parsed by KeysConverter into a Keys value, e.g. "R" gives Keys.R,
            // whose int value is the virtual-key code.
            object value = kc.ConvertFromString(strkey[strkey.Length - 1]);

            RegisterHotKey(handle, KeyID, keyModifier, (int)value);


        }


        public static void RegisterShortKey(int handle) {
            // Alt and Shift (0x01 | 0x04 = 0x05) with the P key.
            RegisterHotKey(handle, WM_HOTKEY_TEXT_MODE, (int)(KeyModifiers.Alt | KeyModifiers.Shift), (int)Keys.P);
        }

        public static void UnRegisterShortKey(int handle) {
            // Only the text-mode id is released.
            UnregisterHotKey(handle, WM_HOTKEY_TEXT_MODE);
        }
    }
}
