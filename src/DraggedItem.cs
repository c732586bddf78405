/*
 * Declares a GameObject subclass that stores a target, original position, tolerance and active
 * flag for a dragged item, with create, update-from-touch-locations and draw methods whose bodies
 * contain no statements.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class DraggedItem : GameObject
    {
        Vector2 TargetPosition;
        Vector2 OriginalPosition;
        Vector2 TargetTollerance;

        bool DragActive;

        public DraggedItem()
        {

        }

        public void CreateNewDragItem()
        {

        }


        public void UpdateDragItem(Vector2[] MultiTouchTouchLocations)
        {

        }

        public void DrawDragItem()
        {

        }
    }
}
