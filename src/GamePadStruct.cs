/*
 * Records pressed flags for the D-pad, four face buttons and both shoulders; all are false by
 * default.
 */
namespace Legioner
{
    public struct GamePadStruct
    {
        public bool IsDPadLeftPr;
        public bool IsDPadRightPr;
        public bool IsDPadUpPr;
        public bool IsDPadDownPr;

        public bool IsBtnXPr;
        public bool IsBtnYPr;
        public bool IsBtnAPr;
        public bool IsBtnBPr;

        public bool IsLeftSh;
        public bool IsRightSh;
    }
}
