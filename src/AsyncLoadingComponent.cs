/*
 * Unique app flag for async loading, with any-target events on add and on removal, plus the two
 * matching listener interfaces.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class AsyncLoadingComponent : IComponent { }

public interface IAsyncLoadingListener {
	void OnAsyncLoading(AppEntity entity);
}

public interface IAsyncLoadingRemovedListener {
	void OnAsyncLoadingRemoved(AppEntity entity);
}
