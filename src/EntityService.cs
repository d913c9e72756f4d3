/*
 * Creates piece entities in the game context and finds which SyncPosition entities lie within
 * connect range of a given one.
 */
using System.Numerics;
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class EntityService {

    readonly Contexts _contexts;
    readonly RandomService _gameRandomService;
    readonly IGroup<GameEntity> _syncPosition;

    static ConfigService configService { get { return AppServices.configService; } }

    readonly List<GameEntity> _buffer = new List<GameEntity>();
    List<GameEntity> [] _grid;

    public EntityService(Contexts contexts, RandomService gameRandomService) {
        _contexts = contexts;
        _gameRandomService = gameRandomService;
        _syncPosition = _contexts.game.GetGroup(GameMatcher.SyncPosition);
    }

    /// <summary>
    /// Picks a random spawn score from the config and doubles it once per score boost: a drawn 4
    /// with 2 boosts gives 16. BigInteger keeps repeated doubling from overflowing.
    /// </summary>
    public GameEntity CreatePiece(float x, float y) {
        var score = (BigInteger)_gameRandomService.Element(configService.gameConfig.spawnScores);
        for(int i = 0; i < _contexts.gameState.pieceScoreBoosts.value; i++) {
            score *= 2;
        }
        return CreatePiece(x, y, score);
    }

    public GameEntity CreatePiece(float x, float y, BigInteger score) {
        var e = _contexts.game.CreateEntity();
        e.isPiece = true;
        e.AddPosition(new UnityEngine.Vector2(x, y));
        e.AddPieceScore(score);
        e.AddAsset("Piece");
        return e;
    }

    public GameEntity[] GetConnectableEntitiesInRange(GameEntity entity) {
        _buffer.Clear();
        float maxDistance = configService.gameConfig.maxConnectDistance;
        // Scans every SyncPosition entity except the given one. The distance check is inclusive,
        // so an entity exactly at maxConnectDistance counts.
        foreach(var other in _syncPosition) {
            if(other != entity) {
                float distance = UnityEngine.Vector2.Distance(entity.position.value, other.position.value);
                if(distance <= maxDistance) {
                    _buffer.Add(other);
                }
            }
        }
        // The buffer is reused across calls, so a copy is returned that stays valid after the next
        // call.
        return _buffer.ToArray();
    }
}
