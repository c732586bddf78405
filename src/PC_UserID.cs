/*
 * Keeps a static user ID string that starts empty, plus a relative file path that climbs five
 * directories.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    public static class PC_UserID
    {
        static string FileName = "../../../../../UserID.txt";

        public static string UserID_PCOnly = string.Empty;

        public static void GetUserID_PC()
        {
            

        }

        public static void SaveUserID_PC()
        {
          

        }
    }



    
}
