using System;
using System.Collections.Generic;
using System.IO;

namespace PrilaTro.Database
{
    /// <summary>
    /// A package of members of a hero-party
    /// </summary>
    public class  HeroPartyPackage
    {
        // Member fields
        public string rangekey;
        public string displayname;
        public string playerid;

        /// <summary>
        /// Not set in the constructor, so it stays null until assigned.
        /// </summary>
        public List<MemoryStream> memstream;
        public int level;

        /// <summary>
        /// Keyed by Int32 with Int32 values; starts empty rather than null so it can be filled
        /// straight away.
        /// </summary>
        public Dictionary<Int32, Int32> heroration;

        public string version;

        // Constructor

        /// <summary>
        /// A package of members of a hero-party
        /// </summary>
        public HeroPartyPackage()
        {
            this.level = 0;
            this.displayname = string.Empty;
            this.playerid = string.Empty;

            this.heroration = new Dictionary<Int32, Int32>();
        }
    }
}
