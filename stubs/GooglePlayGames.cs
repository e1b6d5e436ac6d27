// Stand-in for the Play Games service, which can't be reached here: incremental achievements are
// counted for the run and written to the console.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        readonly Dictionary<string, int> totals = new Dictionary<string, int>();

        public void IncrementAchievement(string id, int steps, Action<bool> callback)
        {
            totals[id] = totals.GetValueOrDefault(id) + steps;
            Console.WriteLine($"Achievement {id}: {totals[id]} steps");
            callback(true);
        }
    }
}
