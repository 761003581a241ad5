/*
 * Builds a one-state machine whose start state runs a processor that completes at once with a
 * single Badge output. The test feeds it one input and checks that both handlers on the
 * output-window event are called and that the machine ends in the stop state.
 */
using System.Collections.Generic;
using System.Threading;
using UtilityLibrary;
using Xunit;

namespace SmallParts.Tests
{
    // 119's state machine: input processed by the current state, outputs sent to the output window.
    public class StateMachineTests
    {
        private class ScanMachine : StateMachine { }

        /// <summary>
        /// Registered under the start name and naming the stop state as its next state, so one
        /// completed execution moves the machine to stop.
        /// </summary>
        private class ScanState : State
        {
            public ScanState(StateProcessor processor)
                : base(StateMachine.StartState, new NextState(StateMachine.StopState), processor, 0, false) { }
        }

        private class BadgeReader : StateProcessor
        {
            public override IDictionary<string, StateProcessorOutput> Execute(IDictionary<string, StateProcessorInput> inputs)
            {
                IsComplete = true;
                return new Dictionary<string, StateProcessorOutput>
                {
                    { "Badge", new StateProcessorOutput("Badge", "System.String", null, "1234", false, StateProcessorOutput.OutputTypes.Output) }
                };
            }
        }

        [Fact]
        public void EveryOutputWindowGetsTheOutputAndTheMachineMovesOn()
        {
            ScanMachine machine = new ScanMachine();
            machine.States = new Dictionary<string, State> { { StateMachine.StartState, new ScanState(new BadgeReader()) } };
            // Counting down from two shows that both subscribers received a message within five
            // seconds, not just one of them.
            CountdownEvent written = new CountdownEvent(2);
            machine.SendAsyncMessageToOutputWindow += message => written.Signal();
            machine.SendAsyncMessageToOutputWindow += message => written.Signal();
            machine.Initialize();

            machine.ReceiveInput(new List<string> { "swipe" });

            Assert.True(written.Wait(5000));
            Assert.Equal(StateMachine.StopState, machine.CurrentState);
        }
    }
}
