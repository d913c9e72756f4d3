/*
 * Saves the board's pieces to user data as JSON and restores them later. Init must run before
 * Create or Save, because it builds the group of live pieces that have a score and a position.
 * Save writes the JSON string, Load reads it back and calls Apply, which creates one piece per
 * saved node, and Clear sets the stored string to null.
 */
using System;
using System.Numerics;
using Entitas;
using UnityEngine;


[Serializable]
public struct SaveGame
{
    public PieceNode[] pieces;

    static Contexts contexts;

    private static UserDataService userDataService => AppServices.userDataService;

    private static EntityService entityService => GameServices.entityService;

    private static IGroup<GameEntity> pieceGroup;

    public static void Init(Contexts contexts)
    {
        SaveGame.contexts = contexts;

        pieceGroup = contexts.game
            .GetGroup(GameMatcher.AllOf(
                    GameMatcher.Piece,
                    GameMatcher.PieceScore,
                    GameMatcher.Position)
                .NoneOf(GameMatcher.Destroyed));
    }

    public static void Save()
    {
        userDataService.saveGame = JsonUtility.ToJson(Create());
    }

    /// <summary>
    /// A null or empty save returns false without touching the board.
    /// </summary>
    public static bool Load()
    {
        if (!string.IsNullOrEmpty(userDataService.saveGame))
        {
            return JsonUtility.FromJson<SaveGame>(userDataService.saveGame).Apply();
        }

        return false;
    }

    public static void Clear()
    {
        userDataService.saveGame = null;
    }

    /// <summary>
    /// The array size comes from the group count before GetEntities is called, so the two agree as
    /// long as nothing changes in between.
    /// </summary>
    public static SaveGame Create()
    {
        var saveGame = new SaveGame();

        saveGame.pieces = new PieceNode[pieceGroup.count];
        GameEntity[] entities = pieceGroup.GetEntities();

        for (int i = 0; i < entities.Length; i++)
        {
            var piece = entities[i];
            saveGame.pieces[i] = new PieceNode()
            {
                x = piece.position.value.x,
                y = piece.position.value.y,
                score = piece.pieceScore.value.ToString()
            };
        }

        return saveGame;
    }

    /// <summary>
    /// Pieces are added to whatever already exists on the board, so applying twice creates each
    /// piece twice. A malformed score string makes BigInteger.Parse throw.
    /// </summary>
    public bool Apply()
    {
        if (this.pieces != null)
        {
            foreach (var p in this.pieces)
            {
                entityService.CreatePiece(p.x, p.y, BigInteger.Parse(p.score));
            }

            return true;
        }

        return false;
    }
}
