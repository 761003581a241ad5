namespace UtilityLibrary
{
    /// <summary>
    /// A state of the state machine with its processor and the state that follows it.
    /// </summary>
    public abstract class State
    {
        #region Public Properties

        /// <summary>
        /// If we fail to process the state within X seconds, then throw an exception.  If zero, then never throw an exception.
        /// </summary>
        public int ThrowTimeOutExceptionAfterXSeconds { get; set; }

        /// <summary>
        ///  If true then instead of waiting for input... move to the next state immediately after processing current state.
        /// </summary>
        public bool ProcessNextStateWithoutWaitingForInput { get; set; }

        /// <summary>
        /// Processor used to execute the processing of the items based on the current state.
        /// </summary>
        public StateProcessor Processor { get; set; }

        /// <summary>
        /// Gets or sets the current state of this object.
        /// </summary>
        public string CurrentState { get; set; }

        /// <summary>
        /// Gets or sets the state to transition to at the end of the processing in the current state.
        /// </summary>
        public NextState NextState { get; set; }
        #endregion

        /// <summary>
        /// A timeout of zero or less never starts the timer; ProcessNextStateWithoutWaitingForInput
        /// is only stored here.
        /// </summary>
        public State(string currentState, NextState nextState, StateProcessor processor, int throwTimeOutExceptionAfterXSeconds, bool processNextStateWithoutWaitingForInput)
        {
            this.CurrentState = currentState;
            this.NextState = nextState;
            this.Processor = processor;
            this.ThrowTimeOutExceptionAfterXSeconds = throwTimeOutExceptionAfterXSeconds;
            this.ProcessNextStateWithoutWaitingForInput = processNextStateWithoutWaitingForInput;
        }
    }
}
