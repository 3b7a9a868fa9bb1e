using UnityEngine;

/// <summary>
/// Creatable via AboutCard/NewCard; new assets start with the defaults below.
/// </summary>
[CreateAssetMenu(fileName = "NewCard", menuName = "AboutCard/NewCard")]
public class Card : ScriptableObject
{
    public string cardName; // имя карты
    public Sprite cardImage; // вид карты
    public int mana = 1; // сколько маны требуется для установки карты
    public int level = 1; // уровень карты
    public int damage = 5; // урон, при броске карты (или при активации)
    /// <summary>
    /// Multi-line inspector field.
    /// </summary>
    [TextArea]
    public string cardInfo = ""; // описание карты
}
