/// <summary>
/// Defines item kinds, item type names and a shop entry struct in the global namespace, outside
/// Legioner, so they are used without a namespace prefix.
/// </summary>
public enum ItemTypes
{
    None,
    Machinegun1l1,
    Machinegun1l2,
    Machinegun1l3,
    Machinegun2l1,
    Machinegun2l2,
    Machinegun2l3,
    DMachinegun1l1,
    DMachinegun1l2,
    DMachinegun1l3,
    DMachinegun2l1,
    DMachinegun2l2,
    DMachinegun2l3,
    Laser1l1,
    Laser1l2,
    Laser1l3,
    Laser2l1,
    Laser2l2,
    Laser2l3,
    PLaser1l1,
    PLaser1l2,
    PLaser1l3,
    PLaser2l1,
    PLaser2l2,
    PLaser2l3,
    /// <summary>
    /// Each weapon family takes six values in 1l1 to 2l3 order, so Machinegun is 1 to 6 and
    /// RocketLauncher is 25 to 30.
    /// </summary>
    RocketLauncher1l1,
    RocketLauncher1l2,
    RocketLauncher1l3,
    RocketLauncher2l1,
    RocketLauncher2l2,
    RocketLauncher2l3,
    RocketLauncherFOF1l1,
    RocketLauncherFOF1l2,
    RocketLauncherFOF1l3,
    RocketLauncherFOF2l1,
    RocketLauncherFOF2l2,
    RocketLauncherFOF2l3,
    Flak1l1,
    Flak1l2,
    Flak1l3,
    Flak2l1,
    Flak2l2,
    Flak2l3,
    Mortier1l1,
    Mortier1l2,
    Mortier1l3,
    Mortier2l1,
    Mortier2l2,
    Mortier2l3,
    /// <summary>
    /// BFG, Leech and Tesla are 49, 50 and 51; shells follow at 52 to 63 and Medicall at 64 to 69.
    /// </summary>
    BFG,
    Leech,
    Tesla,
    Shell1l1t1,
    Shell1l1t2,
    Shell1l2t1,
    Shell1l2t2,
    Shell1l3t1,
    Shell1l3t2,
    Shell2l1t1,
    Shell2l1t2,
    Shell2l2t1,
    Shell2l2t2,
    Shell2l3t1,
    Shell2l3t2,
    Medicall1t1,
    Medicall1t2,
    Medicall2t1,
    Medicall2t2,
    Medicall3t1,
    Medicall3t2,
}

/// <summary>
/// Four values, with None at 0 as the default.
/// </summary>
public enum ItemsTypeName 
{
    None,
    ArmorHPPlus,
    ArmorShellPlus,
    Medical,
}

public struct ShopItemsInfo
{
    public string strName;
    public byte btTypeName;
    public byte btLevel;
    public byte btType;
    /// <summary>
    /// ushCost and ushStuff are ushort, so they hold 0 to 65535 and can never be negative.
    /// </summary>
    public ushort ushCost;
    public ushort ushStuff;
}
