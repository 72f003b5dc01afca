// Stand-in for the Mad Level Manager asset (a Unity plug-in), written from the scripts' calls only:
// profile values live in PlayerPrefs under the same key, levels load through Application.
using UnityEngine;

namespace MadLevelManager
{
    public static class MadLevelProfile
    {
        public static int GetProfileInteger(string key)
        {
            return PlayerPrefs.GetInt(key);
        }

        public static void SetProfileInteger(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static void SetLevelBoolean(string levelName, string property, bool value)
        {
            PlayerPrefs.SetInt(levelName + "_" + property, value ? 1 : 0);
        }

        public static void SetCompleted(string levelName, bool completed)
        {
            SetLevelBoolean(levelName, "completed", completed);
        }
    }

    public static class MadLevel
    {
        public static string currentLevelName
        {
            get { return Application.loadedLevelName; }
        }

        public static void LoadLevelByName(string levelName)
        {
            Application.LoadLevel(levelName);
        }

        public static void ReloadCurrent()
        {
            Application.LoadLevel(currentLevelName);
        }

        public static void LoadNext()
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
