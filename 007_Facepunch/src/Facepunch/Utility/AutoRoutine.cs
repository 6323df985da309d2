/*
 * Runs Unity coroutines on throwaway hidden GameObjects, so each routine's lifetime is tied to its
 * own object and not to the caller's. A hidden singleton component, built lazily, marks the system
 * as alive. Every Start, Run or Wait call creates a holder object and records it in a shared list.
 * It then wraps the enumerator in an Execution that makes its frame the static Top while it steps,
 * and destroys the holder when the enumerator finishes or throws. Routines started from inside
 * another routine get a deeper frame, and their holder is parented under the caller's. Idle
 * handlers queued through OnIdle run once no holder remains, and destroying the singleton tears
 * down every running holder and blocks further starts.
 */
using System.Collections;
using System.Collections.Generic;
using System;

using UnityEngine;
using Object = UnityEngine.Object;

namespace Facepunch.Utility
{
    /// <summary>
    /// This class can be used to run routine chains safely without worrying about sharing the GameObject
    /// </summary>
    public static class AutoRoutine
    {
        /// <summary>
        /// Nesting level of the routine currently being stepped: 0 outside any routine, 1 for a
        /// top-level routine, and one more for each routine started from inside another.
        /// </summary>
        public static int Depth => Runtime.CurrentDepth;

        /// <summary>
        /// Tag of the routine being stepped; empty outside any routine or when the routine was
        /// started with a null tag.
        /// </summary>
        public static string Tag => Runtime.CurrentTag;

        /// <summary>
        /// True only while code runs inside an Execution step, including the first step that
        /// StartCoroutine performs synchronously.
        /// </summary>
        public static bool InCallStack => Runtime.InCallStack;
        
        #region Simple Idle Queue
        /// <summary>
        /// Set by IdleHandler's static constructor, so event removal can check it without forcing
        /// that constructor to run and allocate the queue.
        /// </summary>
        private static bool IdleHandlerExists;

        public delegate void OnIdleEventHandler();

        public static bool Idle => Runtime.IsIdle;

        /// <summary>
        /// Subscribing is a one-shot request, not a lasting subscription. When idle, the handler
        /// runs at once; otherwise it is queued and invoked a single time the next time the holder
        /// list empties.
        /// </summary>
        public static event OnIdleEventHandler OnIdle
        {
            add
            {
                if (Runtime.IsIdle)
                {
                    value();
                }
                else
                {
                    IdleHandler.queue.Enqueue(value);
                }
            }
            remove
            {
                // Skipped when the queue was never created, since nothing can have been queued
                // then.
                if (IdleHandlerExists)
                {
                    IdleHandler.Remove(value);
                }
            }
        }

        /// <summary>
        /// FIFO of pending one-shot idle callbacks, created on first use.
        /// </summary>
        private static class IdleHandler
        {
            public static readonly Queue<OnIdleEventHandler> queue;

            /// <summary>
            /// Removes the first queued entry equal to handler by rotating the queue once, so the
            /// remaining order is kept. Example with [A,B,C] removing B: A is dequeued and
            /// re-enqueued, giving [B,C,A]; B is dequeued and dropped, giving [C,A]; then the inner
            /// loop rotates C to the back, giving [A,C]. With no match, a full rotation leaves the
            /// order unchanged and false is returned.
            /// </summary>
            public static bool Remove(OnIdleEventHandler handler)
            {
                int count = queue.Count;
                if (count == 0)
                {
                    return false;
                }
                for (int i = 0; i < count; ++i)
                {
                    var q = queue.Dequeue();
                    if (q.Equals(handler))
                    {
                        // Moves the entries not yet visited behind those already rotated, which
                        // restores the original order.
                        while (++i < count)
                        {
                            queue.Enqueue(queue.Dequeue());
                        }
                        return true;
                    }
                    queue.Enqueue(q);
                }
                return false;
            }

            /// <summary>
            /// Invokes exactly one queued handler and returns true whenever one was dequeued, even
            /// if it threw, so callers loop until it returns false. An exception is logged and does
            /// not stop later handlers.
            /// </summary>
            public static bool Run()
            {
                if (queue.Count > 0)
                {
                    try
                    {
                        var handler = queue.Dequeue();
                        handler();
                    }
                    catch (Exception exception)
                    {
                        Debug.LogException(exception);
                    }
                    return true;
                }
                return false;
            }
            
            static IdleHandler() 
            {
                queue = new Queue<OnIdleEventHandler>();
                IdleHandlerExists = true;
            }
        }
        #endregion

        /// <summary>
        /// Factory returning the enumerator to run; the generic form receives the argument passed
        /// alongside it.
        /// </summary>
        public delegate IEnumerator Function();
        public delegate IEnumerator Function<T>(T argument);

        /// <summary>
        /// Produces the value a waiter yields between condition checks; the generic form receives
        /// the waiter's argument.
        /// </summary>
        public delegate YieldInstruction YieldSpawn();
        public delegate YieldInstruction YieldSpawn<T>(T argument);

        /// <summary>
        /// Condition polled by Wait and WaitCustom; the wait ends the first time it returns true.
        /// </summary>
        public delegate bool Conditional();
        public delegate bool Conditional<T>(T argument);

        #region Invocation Utilities
        /// <summary>
        /// Starts the routine on a fresh holder object. Returns null when the singleton is
        /// unavailable, and the enumerator is then never stepped. Another coroutine can yield the
        /// returned value to wait for this one.
        /// </summary>
        public static YieldInstruction Start(string tag, Function routine)
        {
            return Runtime.Start(tag, routine);
        }

        public static YieldInstruction Start<T>(string tag, Function<T> routine, T argument)
        {
            return Runtime.Start(tag, routine, argument);
        }

        /// <summary>
        /// Waits until condition is true, checking it once per frame; it completes without yielding
        /// if the condition is already true.
        /// </summary>
        public static YieldInstruction Wait(string tag, Conditional condition)
        {
            return Runtime.Wait(tag, condition);
        }

        public static YieldInstruction Wait<T>(string tag, Conditional<T> condition, T argument)
        {
            return Runtime.Wait(tag, condition, argument);
        }

        /// <summary>
        /// Like Wait, but yields yieldSpawn's value between checks; the overloads differ only in
        /// whether the condition, the spawner or both take the argument.
        /// </summary>
        public static YieldInstruction WaitCustom(string tag, Conditional condition, YieldSpawn yieldSpawn)
        {
            return Runtime.WaitCustom(tag, condition, yieldSpawn);
        }

        public static YieldInstruction WaitCustom<T>(string tag, Conditional<T> condition, YieldSpawn yieldSpawn, T argument)
        {
            return Runtime.WaitCustom(tag, condition, yieldSpawn, argument);
        }

        public static YieldInstruction WaitCustom<T>(string tag, Conditional condition, YieldSpawn<T> yieldSpawn, T argument)
        {
            return Runtime.WaitCustom(tag, condition, yieldSpawn, argument);
        }

        public static YieldInstruction WaitCustom<T>(string tag, Conditional<T> condition, YieldSpawn<T> yieldSpawn, T argument)
        {
            return Runtime.WaitCustom(tag, condition, yieldSpawn, argument);
        }

        /// <summary>
        /// Steps an already-built enumerator; its frame records no callback or argument.
        /// </summary>
        public static YieldInstruction Run(string tag, IEnumerator routine)
        {
            return Runtime.Run(tag, routine);
        }
        #endregion

        #region Singleton Management
        internal static void OnAwake(FacepunchAutoRoutine instance)
        {
            Runtime.OnAwake(instance);
        }

        internal static void OnDestroy(FacepunchAutoRoutine instance)
        {
            Runtime.OnDestroy(instance);
        }
        #endregion

        /// <summary>
        /// Holds all shared state: the singleton flags, the holder list, and the Top frame that is
        /// swapped while routines step.
        /// </summary>
        static class Runtime
        {
            /// <summary>
            /// Top is a default frame outside routines, so depth reads 0 there.
            /// </summary>
            public static int CurrentDepth => Top.Depth;

            public static string CurrentTag => Top.Tag ?? string.Empty;

            public static bool InCallStack => Top.Set;

            /// <summary>
            /// The short-circuit means reading this before the singleton exists never touches Once,
            /// so it does not build the singleton.
            /// </summary>
            public static bool IsIdle => !SingletonCreated || Once.RunningRoutineObjects.Count == 0;

            #region Singleton Management
            /// <summary>
            /// Set once the hidden component's Awake is accepted; never reset.
            /// </summary>
            private static bool SingletonCreated;

            /// <summary>
            /// Set once the accepted component is destroyed; from then on GetSingleton is false and
            /// no new routine starts.
            /// </summary>
            private static bool SingletonDestroyed;

            /// <summary>
            /// True only while Once's static constructor creates the hidden object, which lets
            /// OnAwake tell the expected instance from any other copy of the component.
            /// </summary>
            private static bool AwaitingSingleton;

            /// <summary>
            /// Returns whether routines may start. Reading Once.OnlyInstance runs Once's static
            /// constructor on first use, which builds the singleton. The isPlaying check comes
            /// first, so this path does not reach that constructor outside play mode.
            /// </summary>
            private static bool GetSingleton()
            {
                return !SingletonDestroyed && (SingletonCreated || Application.isPlaying && Once.OnlyInstance);
            }

            /// <summary>
            /// Accepts the instance only during Once's construction, and only if none was accepted
            /// or destroyed before. Any other instance has its GameObject destroyed.
            /// </summary>
            public static void OnAwake(FacepunchAutoRoutine instance)
            {
                if (!AwaitingSingleton || SingletonCreated || SingletonDestroyed)
                {
                    Object.Destroy(instance.gameObject);
                }
                else
                {
                    if (instance)
                    {
                        Once.OnlyInstance = instance;
                        SingletonCreated = true;
                    }
                }
            }

            /// <summary>
            /// Acts only for the accepted instance. It marks the system destroyed and copies then
            /// empties the holder list. It then destroys the copied holders newest first, warning
            /// for each still alive. A failing destroy is logged and the rest continue.
            /// </summary>
            public static void OnDestroy(MonoBehaviour instance)
            {
                if (SingletonCreated && !SingletonDestroyed && Once.OnlyInstance == instance)
                {
                    SingletonDestroyed = true;
                    Once.OnlyInstance = null;
                    var objects = Once.RunningRoutineObjects.ToArray();
                    Once.RunningRoutineObjects.Clear();
                    for (var i = objects.Length - 1; i >= 0; i--)
                    {
                        var o = objects[i];
                        try
                        {
                            if (o)
                            {
                                Debug.LogWarning("Stopping Routine:" + o, o);
                                Object.DestroyImmediate(o);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Logging with the object as context can itself throw, so a plain log
                            // is the fallback.
                            try
                            {
                                Debug.LogException(exception, o);
                            }
                            catch
                            {
                                Debug.LogException(exception);
                            }
                        }
                    }
                }
            }
            #endregion

            /// <summary>
            /// Value type describing one routine: its depth, holder object and component, what
            /// started it, and, once running, the Execution stepping it. A default frame has Set
            /// false and stands for being outside any routine.
            /// </summary>
            private struct StackFrame
            {
                public int Depth;
                public bool Set;
                public GameObject Object;
                public MonoBehaviour Script;
                public object Callback;
                public object Argument;

                public string Tag;

                /// <summary>
                /// Parent frame captured when the Execution was built; an unstarted frame gives a
                /// default one.
                /// </summary>
                public StackFrame Down => Started ? Exec.OriginalParentFrame : new StackFrame();

                private Execution Exec;
                private bool Started;


                /// <summary>
                /// Builds the child of this frame, with depth one greater. When this frame is set,
                /// the new holder becomes a transform child of this frame's holder, so destroying
                /// the parent's holder destroys the child's as well.
                /// </summary>
                public StackFrame Enter(string Tag, GameObject Object, MonoBehaviour Script, object Callback, object Argument)
                {
                    var self = new StackFrame();
                    self.Depth = Depth + 1;
                    self.Set = true;
                    self.Object = Object;
                    self.Callback = Callback;
                    self.Script = Script;
                    self.Argument = Argument;
                    self.Tag = Tag;
                    self.Exec = null;
                    self.Started = false;
                    if (Set && Object)
                    {
                        Object.transform.parent = this.Object.transform;
                    }
                    return self;
                }

                /// <summary>
                /// Returns null for a default frame, so a start after teardown does nothing. The
                /// Execution receives its own copy of the frame, so Exec and Started are set on
                /// that copy, not on this one.
                /// </summary>
                public Coroutine Start(IEnumerator routineEnumerator)
                {
                    if (!Set)
                    {
                        return null;
                    }
                    return Script.StartCoroutine(new Execution(this, routineEnumerator));
                }

                /// <summary>
                /// Wrapper enumerator handed to Unity. Each step makes its frame the current Top,
                /// and when the inner routine ends or throws, it removes and destroys the holder.
                /// </summary>
                class Execution : IEnumerator, IDisposable
                {
                    public StackFrame Frame;
                    public IEnumerator Routine;

                    public StackFrame OriginalParentFrame;

                    private object Yield;
                    private bool Disposed;

                    public Execution(StackFrame frame, IEnumerator routineEnumerator)
                    {
                        Frame = frame;
                        Routine = routineEnumerator;
                        Frame.Exec = this;
                        Frame.Started = true;
                        // Top here is the frame of whichever routine called Start, or a default
                        // frame for a call from outside any routine.
                        OriginalParentFrame = Top;
                    }

                    public object Current => Yield;

                    public void Reset()
                    {
                        if (!ReferenceEquals(Routine, null))
                        {
                            Routine.Reset();
                        }
                        Yield = null;
                    }

                    /// <summary>
                    /// Restores the previous Top in finally, even on exception, so frames nest
                    /// correctly when one routine's step starts another synchronously. An exception
                    /// is logged with the tag and holder and ends the routine like normal
                    /// completion.
                    /// </summary>
                    public bool MoveNext()
                    {
                        if (Disposed)
                        {
                            return false;
                        }

                        var Original = Top;
                        try
                        {
                            Top = Frame;
                            // Routines started during this step see Frame as Top and so become its
                            // children.
                            if (Routine.MoveNext())
                            {
                                Yield = Routine.Current;
                                return true;
                            }
                        }
                        catch (Exception exception)
                        {
                            Debug.LogError(Frame.Tag, Frame.Object);
                            Debug.LogException(exception);
                        }
                        finally
                        {
                            Top = Original;
                        }
                        Dispose();
                        return false;
                    }
                    /// <summary>
                    /// Idempotent. Disposes the inner enumerator so its finally blocks run, then
                    /// unregisters the holder. The holder is destroyed last, in finally, so it goes
                    /// away even if an idle handler throws.
                    /// </summary>
                    public void Dispose()
                    {
                        if (Disposed)
                        {
                            return;
                        }
                        Disposed = true;
                        Yield = null;
                        if (!ReferenceEquals(Routine, null) && Routine is IDisposable)
                        {
                            try
                            {
                                (Routine as IDisposable).Dispose();
                            }
                            catch (Exception exception)
                            {
                                Debug.LogException(exception);
                            }
                        }

                        var Frame = this.Frame;
                        this.Frame = default(StackFrame);
                        OriginalParentFrame = default(StackFrame);
                        try
                        {
                            // If the singleton was created but is now gone, every queued idle
                            // handler is run, since no new routine can start and interrupt them.
                            if (GetSingleton())
                            {
                                // When removal empties the list, queued idle handlers run one at a
                                // time. A handler that starts a new routine adds a holder, which
                                // halts the draining and leaves the rest queued for the next time
                                // the list empties.
                                if (Once.RunningRoutineObjects.Remove(Frame.Object))
                                {
                                    while (Once.RunningRoutineObjects.Count == 0)
                                    {
                                        if (!IdleHandler.Run())
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (SingletonCreated)
                            {
                                while (IdleHandler.Run()) ;
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.LogException(exp);
                        }
                        finally
                        {
                            // DestroyImmediate on the holder also destroys any child holders
                            // parented under it.
                            if (Frame.Object)
                            {
                                UnityEngine.Object.DestroyImmediate(Frame.Object);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Its static constructor runs on first access to OnlyInstance or RunningRoutineObjects
            /// and creates the singleton.
            /// </summary>
            private static class Once
            {
                public static FacepunchAutoRoutine OnlyInstance;

                public static readonly List<GameObject> RunningRoutineObjects;

                /// <summary>
                /// The list is created before the play-mode check. Throwing from a static
                /// constructor leaves Once unusable for the rest of the app domain.
                /// </summary>
                static Once()
                {
                    RunningRoutineObjects = new List<GameObject>();

                    if (!Application.isPlaying)
                    {
                        throw new InvalidOperationException("Must be in playmode");
                    }

                    if (!SingletonDestroyed)
                    {
                        try
                        {
                            // The component's Awake runs during the GameObject constructor, so
                            // OnAwake sees AwaitingSingleton true and accepts this instance. The
                            // finally block clears the flag even if creation fails.
                            AwaitingSingleton = true;
                            var p = new GameObject("__AutoRoutine", new[] {
                                typeof(FacepunchAutoRoutine)
                            });
                            // Hidden from the hierarchy and kept across scene loads.
                            p.hideFlags = HideFlags.HideInHierarchy;
                            Object.DontDestroyOnLoad(p);
                        }
                        finally
                        {
                            AwaitingSingleton = false;
                        }
                    }
                }
            }

            /// <summary>
            /// Frame of the routine being stepped; Execution.MoveNext swaps it in and restores it
            /// after each step.
            /// </summary>
            private static StackFrame Top;

            /// <summary>
            /// Returns a default frame when the singleton is unavailable, which makes the later
            /// Start return null. Otherwise it creates a holder that is not saved with the scene,
            /// registers it as running, and enters a child of Top.
            /// </summary>
            private static StackFrame CreateCallStack(string tag, object callback, object argument)
            {
                if (!GetSingleton())
                {
                    return default(StackFrame);
                }
                var routineObjects = Once.RunningRoutineObjects;

                GameObject holder = new GameObject(RoutineObjectName(tag), new[] { typeof(MonoBehaviour) });
                holder.hideFlags = HideFlags.DontSave;
                routineObjects.Add(holder);

                var script = holder.GetComponent<MonoBehaviour>();
                return Top.Enter(tag, holder, script, callback, argument);
            }

            /// <summary>
            /// Nested routines are named by their tag alone, while top-level ones get a prefix. For
            /// tag "Map" that gives "Map" when nested and "Load Routine - Map" at top level.
            /// </summary>
            private static string RoutineObjectName(string tag)
            {
                tag = tag ?? string.Empty;
                if (Top.Set)
                {
                    return tag ?? "Sub Load Routine";
                }
                else
                {
                    return "Load Routine - " + (tag ?? "Run");
                }
            }

            /// <summary>
            /// routine() is invoked after the holder is created but before the new frame is
            /// entered, so any code it runs directly still sees the caller's Top.
            /// </summary>
            public static Coroutine Start(string tag, AutoRoutine.Function routine)
            {
                return CreateCallStack(tag, routine, null).Start(routine());
            }

            public static Coroutine Start<T>(string tag, AutoRoutine.Function<T> routine, T argument)
            {
                return CreateCallStack(tag, routine, argument).Start(routine(argument));

            }

            public static Coroutine Run(string tag, IEnumerator routine)
            {
                return CreateCallStack(tag, null, null).Start(routine);
            }

            /// <summary>
            /// The counter starts at 0 and counts passes through the wait loop.
            /// </summary>
            private static ulong StartWaiter()
            {
                return 0;
            }

            /// <summary>
            /// Warns on every 50th yield: at counts 50, 100, 150 and so on.
            /// </summary>
            private static void AdvanceWaiter(ref ulong counter)
            {
                if ((counter += 1) % 50 == 0)
                {
                    Debug.LogWarning("condition still not met:" + Top.Tag + " ( " + counter + " frames later )");
                }
            }

            /// <summary>
            /// Adds one more at exit. A wait that yielded 50 times ends at 51 and warns; one that
            /// yielded 49 times ends at 50 and stays quiet.
            /// </summary>
            private static void StopWaiter(ref ulong counter)
            {
                if ((counter += 1) > 50)
                {
                    Debug.LogWarning("Took " + counter + " additional frame(s) for condition " + Top.Tag);
                }
            }

            /// <summary>
            /// Waiter whose condition and yielder both take no argument; WaiterTD, WaiterDT and
            /// WaiterTT cover the combinations that take the argument.
            /// </summary>
            private struct WaiterDD
            {
                public AutoRoutine.Conditional conditional;
                public AutoRoutine.YieldSpawn yielder;

                /// <summary>
                /// Checks the condition before any yield, so a condition that is already true
                /// finishes on the first step. Example: results false, false, true give two yields,
                /// with the counter at 2 in the loop and 3 at exit.
                /// </summary>
                public IEnumerator GetEnumerator()
                {
                    if (!conditional())
                    {
                        var counter = StartWaiter();
                        do
                        {
                            AdvanceWaiter(ref counter);
                            yield return yielder();                     // First loop; after that, if condition not met
                        } while (!conditional());                       // Test condition, yield again if needed
                        StopWaiter(ref counter);
                    }
                }

                static IEnumerator Starter(WaiterDD arg)
                {
                    return arg.GetEnumerator();
                }
                /// <summary>
                /// Cached delegate passed to Start, so each wait reuses it instead of building a
                /// new delegate.
                /// </summary>
                public static readonly Function<WaiterDD> Function = Starter;
            }

            /// <summary>
            /// Same loop, with the argument passed to the condition.
            /// </summary>
            private struct WaiterTD<T>
            {
                public T argument;
                public AutoRoutine.Conditional<T> conditional;
                public AutoRoutine.YieldSpawn yielder;

                public IEnumerator GetEnumerator()
                {
                    if (!conditional(argument))
                    {
                        var counter = StartWaiter();
                        do
                        {
                            AdvanceWaiter(ref counter);
                            yield return yielder();                     // First loop; after that, if condition not met
                        } while (!conditional(argument));               // Test condition, yield again if needed
                        StopWaiter(ref counter);
                    }
                }

                static IEnumerator Starter(WaiterTD<T> arg)
                {
                    return arg.GetEnumerator();
                }
                public static readonly Function<WaiterTD<T>> Function = Starter;
            }

            /// <summary>
            /// Same loop, with the argument passed to the yielder.
            /// </summary>
            private struct WaiterDT<T>
            {
                public T argument;
                public AutoRoutine.Conditional conditional;
                public AutoRoutine.YieldSpawn<T> yielder;

                public IEnumerator GetEnumerator()
                {
                    if (!conditional())
                    {
                        var counter = StartWaiter();
                        do
                        {
                            AdvanceWaiter(ref counter);
                            yield return yielder(argument);                     // First loop; after that, if condition not met
                        } while (!conditional());                       // Test condition, yield again if needed
                        StopWaiter(ref counter);
                    }
                }

                static IEnumerator Starter(WaiterDT<T> arg)
                {
                    return arg.GetEnumerator();
                }
                public static readonly Function<WaiterDT<T>> Function = Starter;
            }

            /// <summary>
            /// Same loop, with the argument passed to both the condition and the yielder.
            /// </summary>
            private struct WaiterTT<T>
            {
                public T argument;
                public AutoRoutine.Conditional<T> conditional;
                public AutoRoutine.YieldSpawn<T> yielder;

                public IEnumerator GetEnumerator()
                {
                    if (!conditional(argument))
                    {
                        var counter = StartWaiter();
                        do
                        {
                            AdvanceWaiter(ref counter);
                            yield return yielder(argument);                     // First loop; after that, if condition not met
                        } while (!conditional(argument));                       // Test condition, yield again if needed
                        StopWaiter(ref counter);
                    }
                }

                static IEnumerator Starter(WaiterTT<T> arg)
                {
                    return arg.GetEnumerator();
                }
                public static readonly Function<WaiterTT<T>> Function = Starter;
            }

            /// <summary>
            /// Yielding null in a Unity coroutine resumes on the next frame, so the default waits
            /// check once per frame.
            /// </summary>
            private static readonly YieldSpawn defaultYieldSpawn = () => null;

            /// <summary>
            /// The waiter struct becomes the routine's argument, so it is stored boxed in the
            /// frame, and the holder is named from tag like any other routine.
            /// </summary>
            public static Coroutine WaitCustom(string tag, Conditional conditional, YieldSpawn yieldSpawn)
            {
                return Start(tag, WaiterDD.Function, new WaiterDD
                {
                    conditional = conditional,
                    yielder = yieldSpawn
                });
            }

            public static Coroutine WaitCustom<T>(string tag, Conditional<T> conditional, YieldSpawn yieldSpawn, T argument)
            {
                return Start(tag, WaiterTD<T>.Function, new WaiterTD<T>
                {
                    argument = argument,
                    conditional = conditional,
                    yielder = yieldSpawn
                });
            }

            public static Coroutine WaitCustom<T>(string tag, Conditional conditional, YieldSpawn<T> yieldSpawn, T argument)
            {
                return Start(tag, WaiterDT<T>.Function, new WaiterDT<T>
                {
                    argument = argument,
                    conditional = conditional,
                    yielder = yieldSpawn
                });
            }

            public static Coroutine WaitCustom<T>(string tag, Conditional<T> conditional, YieldSpawn<T> yieldSpawn, T argument)
            {
                return Start(tag, WaiterTT<T>.Function, new WaiterTT<T>
                {
                    argument = argument,
                    conditional = conditional,
                    yielder = yieldSpawn
                });
            }

            /// <summary>
            /// Plain frame-by-frame wait built on WaitCustom.
            /// </summary>
            public static Coroutine Wait(string tag, Conditional conditional)
            {
                return WaitCustom(tag, conditional, defaultYieldSpawn);
            }

            public static Coroutine Wait<T>(string tag, Conditional<T> conditional, T argument)
            {
                return WaitCustom(tag, conditional, defaultYieldSpawn, argument);
            }
        }
    }

    /// <summary>
    /// Hidden component whose Awake and OnDestroy drive the singleton flags. The empty menu path
    /// keeps it out of the Add Component menu, and any extra copy destroys its own GameObject on
    /// Awake.
    /// </summary>
    [AddComponentMenu("")]
    sealed class FacepunchAutoRoutine : MonoBehaviour
    {
        private void Awake()
        {
            AutoRoutine.OnAwake(this);
        }
        private void OnDestroy()
        {
            AutoRoutine.OnDestroy(this);
        }
    }
}
