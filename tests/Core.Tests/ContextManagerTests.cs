/*
 * Tests the per-type active-context registry on `ContextManager`, with contexts looked up by the
 * `IBadgeContext` type argument. `ActivateContext` registers a context, and `RemoveContext` takes
 * it out so that the one activated before it is active again. A `ContextActivator` overrides the
 * active context only on the thread that made it, until it is disposed. `IsContextDefined` reports
 * the active context's `IsDefined`, and is false when that context is null. `ContextManager` is
 * static, so each test removes in `finally` every context it activated, and no later test sees
 * leftovers.
 */
using System.Threading.Tasks;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    public class ContextManagerTests
    {
        public interface IBadgeContext : IContext
        {
            string Name { get; }
        }

        private class BadgeContext : IBadgeContext
        {
            /// <summary>
            /// `isDefined` defaults to true; the second test passes false to get a context that is
            /// active but that `IsContextDefined` reports as not defined.
            /// </summary>
            public BadgeContext(string name, bool isDefined = true)
            {
                Name = name;
                IsDefined = isDefined;
            }

            public string Name { get; private set; }

            public bool IsDefined { get; private set; }
        }

        [Fact]
        public void AnActivator_OverridesTheActiveContextOnItsThreadUntilDisposed()
        {
            var program = new BadgeContext("program");
            // The context activated here is also what other threads see, as the `Task.Run` check
            // below shows.
            ContextManager.ActivateContext<IBadgeContext>(program);
            try
            {
                Assert.Same(program, ContextManager.GetActiveContext<IBadgeContext>());

                // `outer` is created before `inner`, so it is disposed out of nesting order below,
                // while `inner` is still alive.
                var outer = new ContextActivator<IBadgeContext>(new BadgeContext("outer"));
                using (new ContextActivator<IBadgeContext>(new BadgeContext("inner")))
                {
                    Assert.Equal("inner", ContextManager.GetActiveContext<IBadgeContext>().Name);
                    // another thread still sees the program's context
                    Assert.Equal("program", Task.Run(() => ContextManager.GetActiveContext<IBadgeContext>().Name).Result);

                    // the outer one ends first: the inner one stays active
                    outer.Dispose();
                    Assert.Equal("inner", ContextManager.GetActiveContext<IBadgeContext>().Name);
                }
                // Once both activators are disposed, the context activated through
                // `ContextManager` is active again.
                Assert.Same(program, ContextManager.GetActiveContext<IBadgeContext>());

                // An activator holding null hides `program` on this thread: the active context is
                // null, and null counts as not defined.
                using (new ContextActivator<IBadgeContext>(null))
                {
                    Assert.Null(ContextManager.GetActiveContext<IBadgeContext>());
                    Assert.False(ContextManager.IsContextDefined<IBadgeContext>());
                }
            }
            finally
            {
                // Cleanup sits in `finally` so that a failed assertion does not leave `program`
                // active for other tests of the static manager.
                ContextManager.RemoveContext<IBadgeContext>(program);
            }
            // With nothing activated, `GetActiveContext` returns null rather than throwing.
            Assert.Null(ContextManager.GetActiveContext<IBadgeContext>());
        }

        [Fact]
        public void RemovingAContext_MakesTheOneActivatedBeforeItActiveAgain_AndAnEmptyContextIsNotDefined()
        {
            var first = new BadgeContext("first");
            var empty = new BadgeContext("empty", false);
            ContextManager.ActivateContext<IBadgeContext>(first);
            // `empty` is activated last, so it becomes the active context, above `first`.
            ContextManager.ActivateContext<IBadgeContext>(empty);
            try
            {
                Assert.Same(empty, ContextManager.GetActiveContext<IBadgeContext>());
                // The answer follows only the active context, so it is false even though `first`,
                // beneath it, is defined.
                Assert.False(ContextManager.IsContextDefined<IBadgeContext>());

                ContextManager.RemoveContext<IBadgeContext>(empty);
                Assert.Same(first, ContextManager.GetActiveContext<IBadgeContext>());
                Assert.True(ContextManager.IsContextDefined<IBadgeContext>());
            }
            finally
            {
                ContextManager.RemoveContext<IBadgeContext>(first);
                // If the body completed, `empty` was already removed above, so this second removal
                // must not throw; both calls keep the cleanup whole wherever an assertion failed.
                ContextManager.RemoveContext<IBadgeContext>(empty);
            }
        }
    }
}
