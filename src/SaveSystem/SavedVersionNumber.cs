using PrilaTro.PVP_Mode;

namespace PrilaTro.SaveSystem
{
    class SavedVersionNumber
    {
        //each version overwrites value 0f this variable for a clear difference to when its not assigned. Can also be used to adjust specific parts of the save.
        public static float VersionNumberFromSave;

        /// <summary>
        /// ThisMethodIsStatic
        /// </summary>
        /// <param name="reader"></param>
        internal static void LoadVersionNumber(BReader reader)
        {
				// The version is read as a double and narrowed to float, so it compares against
				// Game1.VersionNumber at float precision.
				var VN = reader.ReadDouble();
				VersionNumberFromSave = (float)VN;
        }
        internal static void SaveVersionNumber(BWriter writer)
        {
            // Saving also updates the in-memory value so later version comparisons see the running
            // version.
            VersionNumberFromSave = Game1.VersionNumber;
            writer.Write(VersionNumberFromSave);
        }
    }
}
