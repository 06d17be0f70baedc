/*
 * An immutable set of flags for whether a state shows the close, left arrow and right arrow
 * buttons; StateMachine compares two sets to pick button animations.
 */
namespace GameLogic
{
    public struct StateVisibleGui
    {
        public readonly bool CloseButton;
        public readonly bool LeftArrowButton;
        public readonly bool RightArrowButton;

        public StateVisibleGui(bool closeButton, bool leftArrowButton, bool rightArrowButton)
        {
            CloseButton = closeButton;
            LeftArrowButton = leftArrowButton;
            RightArrowButton = rightArrowButton;
        }
    }
}
