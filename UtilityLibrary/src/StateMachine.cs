using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

namespace UtilityLibrary
{
    /// <summary>
    /// Simulates state machine that supports transitions based on time and a time-out value.
    /// </summary>
    public abstract class StateMachine
    {
        /// <summary>
        /// Timer used to transition to the next state when no input is received in time.
        /// </summary>
        private Timer _dispatcherTimer;

        /// <summary>
        /// Contains the outputs produced by the processing of the states.
        /// </summary>
        public IDictionary<string, StateProcessorOutput> Outputs { get; set; }

        /// <summary>
        /// Gets or sets the list of available states that are valid state machine operations.
        /// </summary>
        public IDictionary<string, State> States { get; set; }

        #region Public Events
        /// <summary>
        /// Notifies the observer of a state transition.
        /// </summary>
        /// <param name="ifDueToTimeout">True when the timer caused the transition.</param>
        /// <param name="oldState">The previous state value.</param>
        /// <param name="newState">The current state value.</param>
        public event OnStateTransitionCompleted SendStateTransitionCompleted;

        /// <summary>
        /// Processor has output that needs to be displayed to the user.
        /// </summary>
        /// <param name="message">The asynchronous output.</param>
        public event WriteToOutputWindow SendAsyncMessageToOutputWindow;

        /// <summary>
        /// Instructs user interface to display a message to the user.
        /// </summary>
        public event DisplayMessageToUser DisplayMessageToUser; 
        #endregion Public Events

        #region Public Constructors
        /// <summary>
        /// Builds the StateMachine.
        /// </summary>
        public StateMachine()
        {
            this.Outputs = new Dictionary<string, StateProcessorOutput>();
        }
        #endregion Public Constructors

        #region Public State Machine Methods

        /// <summary>
        /// Starts the state machine to begin processing.
        /// </summary>
        public void Initialize()
        {
            // Only the name is set; CurrentStateObject stays null, so the transition below looks
            // up "Start" directly.
            this.CurrentState = StateMachine.StartState;
            this.TransitionToNextState(false);
        }

        /// <summary>
        /// Gets or sets the state that the state machine state is currently in.
        /// </summary>
        public State CurrentStateObject { get; set; }

        /// <summary>
        /// Gets or sets the state that the state machine state is currently in.
        /// </summary>
        public string CurrentState { get; set; }

        /// <summary>
        /// Sends inputs to the current state to process.
        /// </summary>
        public virtual void ReceiveInput(IList<string> inputs)
        {
            // Any input cancels a pending timeout, even input that the checks below then ignore.
            if (IsTimerStarted())
            {
                //If we are in the middle of timing out, then stop the timeout.
                StopTimeOutTimer();
            }

            if (this.CurrentStateObject == null)
            {
                return;
            }

            if (this.CurrentState == StateMachine.StopState)
            {
                return;
            }

            lock (this.InputSynchronizer)
            {
                if (!this.States.ContainsKey(this.CurrentState))
                {
                    // Execution continues after this message; only the user is notified.
                    this.Processor__displayAsyncMessageToUser(string.Format("State is not present in StateMachine."));
                }

                // The raw inputs always sit under the reserved "Inputs" key, so a processor input
                // must not use that name for anything else.
                if (this.CurrentStateObject.Processor.Inputs.ContainsKey(INPUTS))
                {
                    this.CurrentStateObject.Processor.Inputs[INPUTS].Value = inputs;
                }
                else
                {
                    StateProcessorInput parameter = new StateProcessorInput();
                    parameter.Name = INPUTS;
                    parameter.Type = "System.Collections.Generic.IList<String>";
                    parameter.SubType = "System.String";
                    parameter.Value = inputs;
                    this.CurrentStateObject.Processor.Inputs.Add(INPUTS, parameter);
                }

                foreach (string key in this.CurrentStateObject.Processor.Inputs.Keys)
                {
                    StateProcessorInput input = this.CurrentStateObject.Processor.Inputs[key];
                    // An earlier output with the same name as an input replaces that input's
                    // value. When a processor returns output named "Inputs", it overrides the
                    // inputs just passed in.
                    if (this.Outputs.ContainsKey(input.Name))
                    {
                        input.Value = this.Outputs[input.Name].Value;
                    }
                }

                IDictionary<string, StateProcessorOutput> outputs = null;
                try
                {
                    outputs = this.CurrentStateObject.Processor.Execute(this.CurrentStateObject.Processor.Inputs);
                }
                catch (Exception)
                {
                    Debug.WriteLine(@"UtilityLibrary.StateMachine.ReceiveInput: Error..." +
                         Environment.NewLine +
                    @" State = " + this.CurrentState +
                    Environment.NewLine + "Exception occurred.. " +
                    Environment.NewLine + "Callstack... ");
                    // The exception is rethrown, so the state, outputs and timer stay as they
                    // were.
                    throw;
                }

                if (outputs != null)
                {
                    foreach (string key in outputs.Keys)
                    {
                        StateProcessorOutput output = outputs[key];
                        if (this.Outputs.ContainsKey(key))
                        {
                            this.Outputs[key] = output;
                        }
                        else
                        {
                            this.Outputs.Add(key, output);
                        }
                        // Each subscribed handler receives the output on a pool thread.
                        Processor__sendAsyncMessageToOutputWindow(output.DumpOutput());
                    }
                }

                if (this.CurrentStateObject.Processor.IsComplete)
                {
                    this.TransitionToNextState(false);
                    // The timeout of the new state is used, because CurrentStateObject has already
                    // advanced.
                    if (this.CurrentStateObject.ThrowTimeOutExceptionAfterXSeconds > 0)
                    {
                        StartTimeOutTimer(this.CurrentStateObject.ThrowTimeOutExceptionAfterXSeconds);
                    }
                }
            }
        }

        #endregion Public State Machine Methods

        #region Private Timer Methods
        /// <summary>
        /// Start the timer if input hasn't been received after a certain amount of time.
        /// </summary>
        private void StartTimeOutTimer(int throwTimeOutExceptionAfterXSeconds)
        {
            if (_dispatcherTimer == null)
            {
                _dispatcherTimer = new Timer(_dispatcherTimer_Tick);
            }

            // The period equals the due time, but the tick disposes the timer, so in effect it
            // fires once. Example: 5 seconds gives 5000 ms.
            _dispatcherTimer.Change(throwTimeOutExceptionAfterXSeconds * 1000, throwTimeOutExceptionAfterXSeconds * 1000);
        }

        /// <summary>
        /// If input hasn't been received after a certain amount of time, then transition to the next timeout state.
        /// </summary>
        private void _dispatcherTimer_Tick(object sender)
        {
            StopTimeOutTimer();
            // A tick runs on a thread-pool thread without InputSynchronizer, so it can run at the
            // same time as ReceiveInput.
            this.TransitionToNextState(true);
        }

        /// <summary>
        /// Stop the timer if input has been received before the timeout is exceeded.
        /// </summary>
        private void StopTimeOutTimer()
        {
            // A timer that is already stopped is left as it is.
            Timer timer = Interlocked.Exchange(ref _dispatcherTimer, null);
            if (timer != null)
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Verify if the timer has been started.
        /// </summary>
        private bool IsTimerStarted()
        {
            return (_dispatcherTimer != null);
        }

        /// <summary>
        /// Move to the next state and set the state transition to be sucessfull or failed.
        /// </summary>
        /// <param name="ifDueToTimeout">Used to determine if the transition occurred due to an error or if it was posted successfully.</param>
        private void TransitionToNextState(bool ifDueToTimeout)
        {
            try
            {
                string oldState = null;
                string newState = null;
                if (CurrentStateObject != null)
                {
                    oldState = this.CurrentState;
                    this.CurrentState = CurrentStateObject.NextState.Name;
                    newState = this.CurrentState;
                }

                // On Stop, CurrentStateObject keeps the last state, and ReceiveInput then returns
                // early through the Stop check.
                if (this.CurrentState != StopState)
                {
                    this.CurrentStateObject = States[this.CurrentState];
                }

                SendStateTransition(ifDueToTimeout, oldState, newState);
            }
            catch (KeyNotFoundException ex)
            {
                // An unknown next state is reported instead of thrown; the state name has already
                // changed, but the object has not.
                this.Processor__displayAsyncMessageToUser(string.Format("State is not present in StateMachine. Error={0}", ex.Message));
            }
        }

        #endregion Private Timer Methods

        #region Private State Machine Methods

        /// <summary>
        /// Notifies all the observers that the state has completed being processed.
        /// </summary>
        /// <param name="ifDueToTimeout">True if the processing transitioned does to a timeout error.</param>
        /// <param name="oldState">The previous state.</param>
        /// <param name="newState">The new current state.</param>
        private void SendStateTransition(bool ifDueToTimeout, string oldState, string newState)
        {
            if (this.SendStateTransitionCompleted != null)
            {
                SendStateTransitionCompleted(ifDueToTimeout, oldState, newState);
            }
        }

        /// <summary>
        /// Processor is sending output the user should see.
        /// </summary>
        /// <param name="message">Message to display.</param>
        private void Processor__sendAsyncMessageToOutputWindow(string message)
        {
            if (this.SendAsyncMessageToOutputWindow != null)
            {
                // Handlers run on a pool thread, so WPF handlers must marshal to the
                // dispatcher.
                foreach (WriteToOutputWindow handler in this.SendAsyncMessageToOutputWindow.GetInvocationList())
                {
                    ThreadPool.QueueUserWorkItem(state => handler(message));
                }
            }
        }

        /// <summary>
        /// Processor is sending output the user should see.
        /// </summary>
        /// <param name="message">Message to display.</param>
        private void Processor__displayAsyncMessageToUser(string message)
        {
            if (this.DisplayMessageToUser != null)
            {
                foreach (DisplayMessageToUser handler in this.DisplayMessageToUser.GetInvocationList())
                {
                    ThreadPool.QueueUserWorkItem(state => handler(message));
                }
            }
        }

        /// <summary>
        /// Standard begining of an application state machine.
        /// </summary>
        public const string StartState = @"Start";

        /// <summary>
        /// Standard ending of an application state machine.
        /// </summary>
        public const string StopState = @"Stop";

        /// <summary>
        /// Standard key name used in a collections to represent the inputs.
        /// </summary>
        public const string INPUTS = @"Inputs";

        /// <summary>
        /// Used to manage access to the background thread processing the input.
        /// </summary>
        public Object InputSynchronizer = new Object();
        #endregion Private State Machine Methods
    }
}
