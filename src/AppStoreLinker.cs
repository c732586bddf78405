/*
 * Opens web pages by passing JavaScript window.open calls to Unity's ExternalEval, picking the
 * page by ExternalLinks value; several values reach branches that do nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro
{
    static class AppStoreLinker
    {
        public static void OpenAppStore(ExternalLinks link)
        {
            //Where you want to direct your user.
            if (link == default(ExternalLinks))
            {
                // default(ExternalLinks) is the enum's zero value, so that value opens the studio
                // page.
                UnityEngine.Application.ExternalEval("window.open('http://www.studio.example')");
            }
            else if (link == ExternalLinks.AldezoFacebook)
            {
                UnityEngine.Application.ExternalEval("window.open('https://www.facebook.com/pages/example-game/000000000000000')");
            }
            else if ((link == ExternalLinks.HiraganaPixelParty) || (link == ExternalLinks.Nuclien) || (link == ExternalLinks.SpaceLift) || (link == ExternalLinks.AtomicTestPilot) || (link == ExternalLinks.NuclienRush))
            {
            }
            else if (link == ExternalLinks.TinyDiceDungeon)
            {
                UnityEngine.Application.ExternalEval("window.open('https://www.facebook.com/pages/example-game/000000000000000')");
            }
            else if ((link == ExternalLinks.MoreGames) || (link == ExternalLinks.SollenexGames))
            {
            }
            else
            {
                // Reached by any value that no branch names, including numbers outside the enum's
                // members; it only writes a message to the console.
                Console.WriteLine("Your Link did not get parsed correctly");
            }
            
        }

        /// <summary>
        /// The body is empty, so calls have no effect.
        /// </summary>
        public static void LaunchBrowser(string URL)
        {
            
        }

    }
}
