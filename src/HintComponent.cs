/*
 * Flag marking a game piece as hinted, with self events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public class HintComponent : IComponent {}
