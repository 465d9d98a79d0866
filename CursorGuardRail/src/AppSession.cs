/*
 * Holds persisted search and hotkey settings; the list and hotkey getters fall back to a fresh
 * default instance whenever nothing has been assigned.
 */
using System.Collections.Generic;

namespace CursorGuardRail;

public class AppSession
{
    public List<string> SearchItems
    {
        // The fallback list is not stored, so items added to it while unset are lost.
        get => _searchItems ?? [];
        set => _searchItems = value;
    }
    List<string>? _searchItems;

    public string SearchFilePattern { get; set; } = "*";

    public bool SearchTopDirectoryOnly { get; set; }

    public int RetryOnError { get; set; } = 8;

    public bool ClosePrevOnNext { get; set; }

    public HotKeyOptions NextHotKey
    {
        get => _nextHotKey ?? new();
        set => _nextHotKey = value;
    }
    HotKeyOptions? _nextHotKey;

    public class HotKeyOptions
    {
        public bool IsCtrl { get; set; }
        public bool IsAlt { get; set; }
        public bool IsShift { get; set; }
        public int Key { get; set; }

        /// <summary>
        /// Each modifier is a separate bit, for example Ctrl plus Shift gives 2 + 4 = 6.
        /// </summary>
        public int ModifierCode => (IsAlt ? 1 : 0) + (IsCtrl ? 2 : 0) + (IsShift ? 4 : 0);

        public System.Windows.Forms.Keys KeyCode => (System.Windows.Forms.Keys)Key;
    }
}
