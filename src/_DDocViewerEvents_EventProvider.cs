/*
 * Adapts the viewer's COM connection point to ordinary .NET events. Adding a handler through any
 * event accessor creates a new sink helper with only that handler's delegate field set, advises it
 * on the connection point, and keeps it with its cookie. Removing a handler finds the first kept
 * sink whose matching field equals it and unadvises that one sink. The connection point is looked
 * up once, on the first add, through the container given to the constructor. The sink list is also
 * the lock for adding, removing and disposing, and Dispose unadvises every sink still kept.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace DocViewerLib;

/// <summary>
/// Carries the events of _DDocViewerEvents_Event for one viewer object. The runtime creates it
/// with that object, as the ComEventInterface attribute names it. Each handler added gets its own
/// sink, advised on the control's _DDocViewerEvents connection point.
/// </summary>
internal sealed class _DDocViewerEvents_EventProvider : _DDocViewerEvents_Event, IDisposable
{
    /// <summary>
    /// The constructor casts its argument at once, so an object that is not an
    /// IConnectionPointContainer fails when the provider is created, not when the first handler is
    /// added.
    /// </summary>
    private readonly IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds one sink per handler added, in the order added. Every sink here was advised on
    /// m_ConnectionPoint and holds its own cookie.
    /// </summary>
    private readonly List<_DDocViewerEvents_SinkHelper> m_aEventSinkHelpers = new();
    /// <summary>
    /// Stays null until the first Add. Remove and Dispose dereference it only when the list has a
    /// sink, and a sink exists only after Add has set this field.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    public _DDocViewerEvents_EventProvider(object pointContainer)
    {
        m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
    }

    /// <summary>
    /// The connection point is looked up on first use, so a viewer whose events are never
    /// handled is never asked for it.
    /// </summary>
    private void Add(Action<_DDocViewerEvents_SinkHelper> setDelegate)
    {
        lock (m_aEventSinkHelpers)
        {
            if (m_ConnectionPoint == null)
            {
                Guid iid = typeof(_DDocViewerEvents).GUID;
                // If the lookup throws, the exception leaves Add before any sink is made, so
                // nothing is recorded for the handler.
                m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            }
            var sink = new _DDocViewerEvents_SinkHelper();
            // Sets exactly one delegate field on the fresh sink and leaves the other fields unset.
            setDelegate(sink);
            m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            // The sink is listed only after Advise succeeds, so Remove and Dispose never unadvise
            // a cookie that was never issued.
            m_aEventSinkHelpers.Add(sink);
        }
    }

    /// <summary>
    /// Unadvises and drops the first sink that holds the handler; a handler that was never added
    /// is ignored, as with an ordinary event.
    /// </summary>
    private void Remove(Predicate<_DDocViewerEvents_SinkHelper> holdsDelegate)
    {
        lock (m_aEventSinkHelpers)
        {
            // FindIndex returns the first match only. A handler added twice has two sinks, and
            // each removal unadvises just one of them.
            int i = m_aEventSinkHelpers.FindIndex(holdsDelegate);
            if (i >= 0)
            {
                // Unadvise runs before RemoveAt. If it throws, the sink stays listed and can be
                // removed again.
                m_ConnectionPoint.Unadvise(m_aEventSinkHelpers[i].m_dwCookie);
                m_aEventSinkHelpers.RemoveAt(i);
            }
        }
    }

    public event _DDocViewerEvents_DocumentLoadedEventHandler DocumentLoaded
    {
        add => Add(s => s.m_DocumentLoadedDelegate = value);
        // The match uses delegate equality, meaning the same method and target. Removing a newly
        // written lambda therefore matches nothing, but a delegate kept in a variable does.
        remove => Remove(s => s.m_DocumentLoadedDelegate == value);
    }

    public event _DDocViewerEvents_DocumentClosedEventHandler DocumentClosed
    {
        add => Add(s => s.m_DocumentClosedDelegate = value);
        remove => Remove(s => s.m_DocumentClosedDelegate == value);
    }

    public event _DDocViewerEvents_AnnotCreatedEventHandler AnnotCreated
    {
        add => Add(s => s.m_AnnotCreatedDelegate = value);
        remove => Remove(s => s.m_AnnotCreatedDelegate == value);
    }

    public event _DDocViewerEvents_AnnotRemovedEventHandler AnnotRemoved
    {
        add => Add(s => s.m_AnnotRemovedDelegate = value);
        remove => Remove(s => s.m_AnnotRemovedDelegate == value);
    }

    public event _DDocViewerEvents_AnnotUpdatedEventHandler AnnotUpdated
    {
        add => Add(s => s.m_AnnotUpdatedDelegate = value);
        remove => Remove(s => s.m_AnnotUpdatedDelegate == value);
    }

    public event _DDocViewerEvents_PrintBeginEventHandler PrintBegin
    {
        add => Add(s => s.m_PrintBeginDelegate = value);
        remove => Remove(s => s.m_PrintBeginDelegate == value);
    }

    public event _DDocViewerEvents_PrintEndEventHandler PrintEnd
    {
        add => Add(s => s.m_PrintEndDelegate = value);
        remove => Remove(s => s.m_PrintEndDelegate == value);
    }

    public event _DDocViewerEvents_PrintProcessEventHandler PrintProcess
    {
        add => Add(s => s.m_PrintProcessDelegate = value);
        remove => Remove(s => s.m_PrintProcessDelegate == value);
    }

    public event _DDocViewerEvents_PrintErrorEventHandler PrintError
    {
        add => Add(s => s.m_PrintErrorDelegate = value);
        remove => Remove(s => s.m_PrintErrorDelegate == value);
    }

    public event _DDocViewerEvents_InitializatedEventHandler Initializated
    {
        add => Add(s => s.m_InitializatedDelegate = value);
        remove => Remove(s => s.m_InitializatedDelegate == value);
    }

    public event _DDocViewerEvents_PageChangedEventHandler PageChanged
    {
        add => Add(s => s.m_PageChangedDelegate = value);
        remove => Remove(s => s.m_PageChangedDelegate == value);
    }

    public event _DDocViewerEvents_CustomCommandEventHandler CustomCommand
    {
        add => Add(s => s.m_CustomCommandDelegate = value);
        remove => Remove(s => s.m_CustomCommandDelegate == value);
    }

    public void Dispose()
    {
        lock (m_aEventSinkHelpers)
        {
            // If an Unadvise throws partway through, Clear is not reached and the remaining sinks
            // stay listed. The cached connection point is kept, so handlers added after Dispose
            // reuse it.
            foreach (var sink in m_aEventSinkHelpers)
            {
                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
            }
            m_aEventSinkHelpers.Clear();
        }
    }
}
