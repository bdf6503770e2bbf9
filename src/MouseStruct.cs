/*
 * Holds a pointer position and left-button state, with a GamePadStruct embedded by value.
 */
namespace Legioner
{
    public struct MouseStruct
    {
        public bool blIsExist;
        public float X;
        public float Y;
        public bool blIsLeftButtonPressed;
        public GamePadStruct gamepad;
    }
}
