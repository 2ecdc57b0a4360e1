namespace MelriRia.Bonuses
{
  using UnityEngine;

  /// <summary>
  ///   Отвечает за корректное содержание информации, которую хранит в себе Игровое Лимонадное Печенье.
  /// </summary>
  public class CookieData
  {
    #region Constructors

    /// <summary>
    ///   Отвечает за установку информации, которая будет храниться в Игровом Лимонадном Печенье.
    /// </summary>
    /// <param name="winAmount">Выигрышь, который лежит в Печенье.</param>
    /// <param name="type">Тип Печенья.</param>
    public CookieData(int winAmount, CookieType type)
    {
      // No check is made here: a zero or negative win and any CookieType value are stored as
      // given.
      this.type = type;
      this.winAmount = winAmount;
    }

    #endregion

    #region Private properties

    /// <summary>
    /// Backing stores for the public properties below. Only the constructor assigns them, so values
    /// never change after creation.
    /// </summary>
    private CookieType MyType { get; set; }

    private int MyWinAmount { get; set; }

    #endregion

    #region Public properties

    /// <summary>
    ///   Тип Игрового Лимонадного Печенья к которому принадлежит CookieData.
    /// </summary>
    public CookieType type
    {
      get
      {
        return this.MyType;
      }
      private set
      {
        this.MyType = value;
      }
    }

    /// <summary>
    ///   Выигрышь, который лежит в CookieData.
    /// </summary>
    public int winAmount
    {
      get
      {
        return this.MyWinAmount;
      }
      private set
      {
        this.MyWinAmount = value;
      }
    }

    #endregion
  }
}
