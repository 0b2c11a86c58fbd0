using UnityEngine;

/// <summary>
/// I colori usati per lo sfondo della casella di input.
/// </summary>
public static class Colori
{
    public static Color Bianco = Color.white;
    public static Color Trasparente = new Color(1f, 1f, 1f, 0f);
    public static Color GialloTrasparente = new Color(1f, 0.92f, 0.016f, 0.5f);
    public static Color coloreEsatto = new Color(0.56f, 0.93f, 0.56f);
    public static Color coloreErrato = new Color(1f, 0.5f, 0.5f);
}
