// Stand-in of the game's leaderboard and bonus servers (not the real ones): the data and the answers.
// What each answer looks like follows what the game's scripts parse (src/GameHud.cs, src/bonus.cs,
// src/bonusStart.cs); see Server.cs for the pages. Not thread-safe on its own: Server locks around it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace GameServer
{
    /// <summary>One player's row on the leaderboard (one per device).</summary>
    public sealed class PlayerRow
    {
        public string Imei { get; set; }
        public string Name { get; set; }
        /// <summary>Best kill amount (the game posts GameProgress.heightKA as "score").</summary>
        public int Score { get; set; }
        /// <summary>Player level (the game posts GameProgress.LEVEL as "rank").</summary>
        public int Level { get; set; }
        /// <summary>When the row was last uploaded (server local time).</summary>
        public DateTime Time { get; set; }
    }

    /// <summary>What the bonus server knows about one device.</summary>
    public sealed class DeviceState
    {
        public DateTime FirstSeen { get; set; }
        public DateTime? LastClaim { get; set; }
        /// <summary>The day (yyyy-MM-dd) that ClaimsToday counts.</summary>
        public string ClaimDay { get; set; } = "";
        public int ClaimsToday { get; set; }
    }

    public sealed class StoreData
    {
        public List<PlayerRow> Rows { get; set; } = new List<PlayerRow>();
        public Dictionary<string, DeviceState> Devices { get; set; } = new Dictionary<string, DeviceState>();
        /// <summary>imei -> the last day (yyyy-MM-dd) it shared.</summary>
        public Dictionary<string, string> LastShareDay { get; set; } = new Dictionary<string, string>();
    }

    public sealed class Store
    {
        /// <summary>Claims a device may make a day: bonus.cs offers the bonus only while count &lt; 3.</summary>
        public const int BonusLimit = 3;
        /// <summary>Rows sent for the rank tab (GameHud sizes it for up to 101 records).</summary>
        public const int RankTabRows = 100;
        /// <summary>Rows sent for the kill tab (GameHud sizes it for up to 1001 records).</summary>
        public const int KillTabRows = 1000;

        readonly string dataFile;
        StoreData data = new StoreData();

        public Store(string dataFile)
        {
            this.dataFile = dataFile;
            if (dataFile != null && File.Exists(dataFile))
                data = JsonSerializer.Deserialize<StoreData>(File.ReadAllText(dataFile)) ?? new StoreData();
        }

        public StoreData Data => data;

        static string Day(DateTime t) => t.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        void Save()
        {
            if (dataFile == null) return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(dataFile));
            Directory.CreateDirectory(dir);
            string tmp = dataFile + ".tmp";
            File.WriteAllText(tmp, JsonSerializer.Serialize(data, new JsonSerializerOptions
                { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
            File.Move(tmp, dataFile, true);
        }

        /// <summary>The separators of the answers can't appear in a name.</summary>
        public static string CleanName(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name ?? "")
                sb.Append(c == ',' || c == ';' || char.IsControl(c) ? '_' : c);
            return sb.ToString().Trim();
        }

        // ---------------------------------------------------------------- scores.example

        /// <summary>insert.php: stores the device's row. "-1" if the name belongs to another device
        /// (GameHud shows "name taken"); else the all-time rank board as query.php sends it: GameHud
        /// keeps any other answer as the board it shows, so the uploaded row shows ranked.</summary>
        public string Insert(string name, int score, string imei, int level, DateTime now)
        {
            if (data.Rows.Any(r => r.Name == name && r.Imei != imei)) return "-1";
            PlayerRow row = data.Rows.FirstOrDefault(r => r.Imei == imei);
            if (row == null) data.Rows.Add(row = new PlayerRow { Imei = imei });
            row.Name = name;
            row.Score = score;
            row.Level = level;
            row.Time = now;
            Save();
            return Query(3, imei, 1, now);
        }

        /// <summary>Start of the period: 0 today, 1 this week (from Monday), 2 this month, 3 all time.</summary>
        public static DateTime PeriodStart(int type, DateTime now)
        {
            DateTime today = now.Date;
            switch (type)
            {
                case 0: return today;
                case 1: return today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
                case 2: return new DateTime(today.Year, today.Month, 1, 0, 0, 0, today.Kind);
                default: return DateTime.MinValue;
            }
        }

        /// <summary>The rows of the period, in the order of the tab: index 1 (rank tab) by level, then
        /// kills; index 0 (kill tab) by kills, then level; ties go to the earlier upload.</summary>
        public List<PlayerRow> Ordered(int type, int index, DateTime now)
        {
            DateTime from = PeriodStart(type, now);
            IEnumerable<PlayerRow> rows = data.Rows.Where(r => r.Time >= from);
            IOrderedEnumerable<PlayerRow> ordered = index == 1
                ? rows.OrderByDescending(r => r.Level).ThenByDescending(r => r.Score)
                : rows.OrderByDescending(r => r.Score).ThenByDescending(r => r.Level);
            return ordered.ThenBy(r => r.Time).ToList();
        }

        /// <summary>query.php: "row;row;...;myplace;" with each row "place,name,level,kills,date,level".
        /// GameHud reads name at 1 and kills at 3; the kill tab reads the level at 2, the rank tab at 5.
        /// myplace is the 1-based row of this device among the rows sent (0: not among them).</summary>
        public string Query(int type, string imei, int index, DateTime now)
        {
            List<PlayerRow> rows = Ordered(type, index, now);
            int max = index == 1 ? RankTabRows : KillTabRows;
            if (rows.Count > max) rows.RemoveRange(max, rows.Count - max);
            var sb = new StringBuilder();
            for (int i = 0; i < rows.Count; i++)
            {
                PlayerRow r = rows[i];
                sb.Append(string.Join(",", (i + 1).ToString(CultureInfo.InvariantCulture), r.Name,
                    r.Level.ToString(CultureInfo.InvariantCulture), r.Score.ToString(CultureInfo.InvariantCulture),
                    Day(r.Time), r.Level.ToString(CultureInfo.InvariantCulture))).Append(';');
            }
            int mine = imei == null ? 0 : rows.FindIndex(r => r.Imei == imei) + 1;
            sb.Append(mine.ToString(CultureInfo.InvariantCulture)).Append(';');
            return sb.ToString();
        }

        /// <summary>share.php: "0" for the device's first share of the day (GameHud gives 5 gems), "1" after.</summary>
        public string Share(string imei, DateTime now)
        {
            string today = Day(now);
            if (data.LastShareDay.TryGetValue(imei, out string last) && last == today) return "1";
            data.LastShareDay[imei] = today;
            Save();
            return "0";
        }

        // ---------------------------------------------------------------- game-server.example

        DeviceState Device(string imei, DateTime now)
        {
            if (!data.Devices.TryGetValue(imei, out DeviceState d))
            {
                data.Devices[imei] = d = new DeviceState { FirstSeen = now };
                Save();
            }
            if (d.ClaimDay != Day(now)) { d.ClaimDay = Day(now); d.ClaimsToday = 0; }
            return d;
        }

        /// <summary>"count,time": count = the device's claims today (bonus.cs offers one while count &lt; 3),
        /// time = whole seconds since its last claim, or since it was first seen if it never claimed
        /// (bonus.cs counts time up once a second and offers the bonus past 60).</summary>
        static string CountTime(DeviceState d, DateTime now)
        {
            double secs = (now - (d.LastClaim ?? d.FirstSeen)).TotalSeconds;
            int time = (int)Math.Clamp(Math.Floor(secs), 0, int.MaxValue);
            return d.ClaimsToday.ToString(CultureInfo.InvariantCulture) + "," + time.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>register.php: records the device and answers its state, as bonus.php type 1 does
        /// (bonusStart sends both at once and parses whichever answer comes last).</summary>
        public string Register(string imei, DateTime now) => CountTime(Device(imei, now), now);

        /// <summary>bonus.php: type 0 claims (counted if under the day's limit; a claim past it is not
        /// counted and answers count 3, which stops the offer), type 1 only answers the state.</summary>
        public string Bonus(string imei, int type, DateTime now)
        {
            DeviceState d = Device(imei, now);
            if (type == 0 && d.ClaimsToday < BonusLimit)
            {
                d.ClaimsToday++;
                d.LastClaim = now;
                Save();
            }
            return CountTime(d, now);
        }
    }
}
