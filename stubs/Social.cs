// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms), a sign-in and
// achievements service that is not rebuilt: one local user, and the achievements it reports.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = !declineSignIn;
                callback(authenticated);
            }
        }

        static LocalUser user = new LocalUser();
        static List<string> achievements = new List<string>();

        // Set by a test: the player turns the sign-in down.
        public static bool declineSignIn;

        public static ILocalUser localUser => user;

        internal static void SignOut()
        {
            user = new LocalUser();
            achievements.Clear();
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated && !achievements.Contains(achievementID)) achievements.Add(achievementID);
            callback(user.authenticated);
        }

        public static void ShowAchievementsUI() => Console.WriteLine("achievements: " + string.Join(", ", achievements));
    }
}
