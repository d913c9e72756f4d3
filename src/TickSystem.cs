/*
 * Counts frames: Initialize sets Tick to 0, and each Execute adds one. After n executes the value
 * is n.
 */
using Entitas;

public sealed class TickSystem : IInitializeSystem, IExecuteSystem
{
	private readonly Contexts _contexts;
	
	public TickSystem(Contexts contexts)
	{
		_contexts = contexts;
	}

	public void Initialize()
	{
		_contexts.gameState.SetTick(0);
	}

	public void Execute()
	{
		_contexts.gameState.ReplaceTick(_contexts.gameState.tick.value + 1);
	}
}
