/*
 * Game entity component pointing to an ISyncPosition whose position SyncPositionSystem copies into
 * Position.
 */
using UnityEngine;

public class SyncPositionComponent : Entitas.IComponent
{
	public ISyncPosition value;
}
