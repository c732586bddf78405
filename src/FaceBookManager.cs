/*
 * Keeps static flags for a wall post that is in progress and for a successful post. The posting
 * method only writes a console line. The success and failure callbacks both clear the in-progress
 * flag, and success also sets the success flag.
 */
using System;
namespace PrilaTro
{
    internal static class FaceBookManager
    {
        internal static bool IsPostingToFaceBookWall;
        internal static bool PostedToFaceBookWallSuccessfully=false;
        internal static void FaceBookPostToWall(string Message, string URl)
        {
            System.Console.WriteLine("POSTING TO FACEBOOK ON PC... NULL FUNCTION");
        }
        internal static void PostToWallSuccess()
        {
            IsPostingToFaceBookWall = false;
            PostedToFaceBookWallSuccessfully = true;

        }
        internal static void PostToWallFail()
        {
            IsPostingToFaceBookWall = false;
        }
    }
}
