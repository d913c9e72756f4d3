/*
 * Piece image with background, foreground and special layers plus an optional score label.
 * SetEmoji copies a template's look. SetNormalPieceScore shows a themed score and hides the
 * overlay layers through SetNormalPieceColor.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

public class UIEmojiPiece : MonoBehaviour
{
    public Image background;
    public Image foreground;
    public Image special;

    public FlexibleText scoreLabel;
 
    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    public void SetEmoji(GameObject emoji)
    {
        // The template needs children named Background, Foreground and Special, each with a
        // SpriteRenderer; a missing one fails at GetComponent.
        SpriteRenderer background = emoji.transform.Find("Background").GetComponent<SpriteRenderer>();
        this.background.sprite = background.sprite;
        this.background.color = background.color;
            
        SpriteRenderer foreground = emoji.transform.Find("Foreground").GetComponent<SpriteRenderer>();
        this.foreground.sprite = foreground.sprite;
        this.foreground.color = foreground.color;
        
        SpriteRenderer special = emoji.transform.Find("Special").GetComponent<SpriteRenderer>();
        this.special.sprite = special.sprite;
        this.special.color = special.color;

        // Layers without a sprite are hidden rather than drawn blank.
        this.foreground.gameObject.SetActive(this.foreground.sprite != null);
        this.special.gameObject.SetActive(this.special.sprite != null);

        // Only this path allows the label to be missing; SetNormalPieceScore uses it unchecked.
        if (scoreLabel == null)
        {
            return;
        }

        this.scoreLabel.gameObject.SetActive(false);
    }

    public void SetNormalPieceColor(Sprite sprite, Color color)
    {
        background.sprite = sprite;
        background.color = color;

        foreground.gameObject.SetActive(false);
        special.gameObject.SetActive(false);
    }

    public void SetNormalPieceScore(Sprite sprite, BigInteger score)
    {
        scoreLabel.gameObject.SetActive(true);
        
        scoreLabel.text = score.ToBigNumberStringBase2(false);
        // Text and piece colours both come from the theme for this score, so equal scores look the
        // same.
        scoreLabel.color = themeService.GetScoreColor(score);

        SetNormalPieceColor(sprite, themeService.GetPieceColor(score));
    }
}
