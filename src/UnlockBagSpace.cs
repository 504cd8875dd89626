
/// <summary>
/// Defines a shop unlock that adds bag slots to the player. The constructor stores the slot count,
/// sets the name and calls Init. Init prices the unlock from the player's current BagSpace_ and
/// picks a grade and colour from the slot count. PerformUnlock hands the count to the player.
/// Refresh resets the item to a one-slot, grade C unlock repriced from the current bag size, for
/// use after bag space has changed.
/// </summary>
public class UnlockBagSpace : Unlockable
{
    public const string NAME = "Bag";

    // Amount of bag slots that this bag will unlock the player
    private int _amountOfBagSpace = 1;

    public UnlockBagSpace(int bagIncreaseAmount)
    {
        // Must be set before Init, because Init chooses the grade from this amount.
        this._amountOfBagSpace = bagIncreaseAmount;
        Name_ = NAME; // Upon initialisation the name is set for use if buying from the shop
        Init(1);
    }

    public override void PerformUnlock()
    {
        PlayerController.Instance.Player.IncreaseBagSpace(_amountOfBagSpace);
    }

    // Refresh the prices as new bag space has likely been purchased
    public void Refresh()
    {
        this._amountOfBagSpace = 1;
        // Price grows with current bag size: 30 slots gives 1000, 35 gives 6000.
        _buyPrice = 1000 * (PlayerController.Instance.Player.BagSpace_ - 29);
        _grade = Grade.C;
        _gradeColor = WSStatic.GRADE_C_COLOR;
    }

    private void Init(int quantity)
    {
        // The quantity argument is not read; quantity is fixed at 1 and the item cannot be sold.
        this.ItemQuantity = 1;
        this._itemType = ItemType.Unlockables;
        _buyPrice = 1000 * (PlayerController.Instance.Player.BagSpace_ - 29);
        _sellPrice = 0;

        // Amounts map to grades as 1 or less to C, 2 to B, 3 to A, 4 to S, 5 to SS, and anything
        // above 5 to SSS.
        if (_amountOfBagSpace <= 1)
        {
            _grade = Grade.C;
            _gradeColor = WSStatic.GRADE_C_COLOR;
        }
        else if (_amountOfBagSpace == 2)
        {
            _grade = Grade.B;
            _gradeColor = WSStatic.GRADE_B_COLOR;
        }
        else if (_amountOfBagSpace == 3)
        {
            _grade = Grade.A;
            _gradeColor = WSStatic.GRADE_A_COLOR;
        }
        else if (_amountOfBagSpace == 4)
        {
            _grade = Grade.S;
            _gradeColor = WSStatic.GRADE_S_COLOR;
        }
        else if (_amountOfBagSpace == 5)
        {
            _grade = Grade.SS;
            _gradeColor = WSStatic.GRADE_SS_COLOR;
        }
        else
        {
            _grade = Grade.SSS;
            _gradeColor = WSStatic.GRADE_SSS_COLOR;
        }
    }

    public override string GetDisplayName()
    {
        return this.Name_;
    }

    public override string GetDescription()
    {
        // The cap of 150 is fixed text, and amount 1 switches to the singular wording.
        string result = "Unlock " + _amountOfBagSpace + " extra bag slots.\nMax bag slots: " + 150;
        if (_amountOfBagSpace == 1)
            result = "Unlock " + _amountOfBagSpace + " extra bag slot.\nMax bag slots: " + 150;

        return result;
    }

    public override string GetImageName()
    {
        return "bag";
    }
}
