/*
 * Plain data models for cheats (each with per-platform key strings and category names), companions
 * and guides. Only Companion computes values: it turns the Romance flag into display text and
 * sizes itself from the device screen width.
 */
using System.Collections.Generic;

namespace Fallout4.Models
{
	public class Key
	{
		public Platform Platform { get; set; }

		public string Keys { get; set; }
	}

	public class Cheat
	{
		public string Name { get; set; }

		public List<Key> Keys { get; set; }

		public string Description { get; set; }

		public List<string> Categories { get; set; }
	}

	public class EasterEgg
	{

	}

    public class Companion
    {
        public string Name { get; set; }

        public string Image { get; set; }

        public string Description { get; set; }

        public bool Romance { get; set; }

        public string Race { get; set; }

        public string Location { get; set; }

        public string PerkName { get; set; }

        public string PerkEffect { get; set; }

        public string RomanceText
        {
            get
            {
                if (Romance)
                    return "Yes";
                return "No";
            }
        }

        public double Height
        {
            get
            {
                // Scales with the device screen width, so a 1080-wide screen gives 1080 * 0.588 =
                // 635.04; the value is recomputed on every read.
                return Acr.DeviceInfo.DeviceInfo.Hardware.ScreenWidth * 0.588;
            }
        }
    }

    public class Guide
    {
        public string Name { get; set; }

        public string Image { get; set; }

        public string Description { get; set; }
    }
}
