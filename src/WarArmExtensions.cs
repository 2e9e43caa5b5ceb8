/// <summary>
/// Looks up a WarArm's card record in MyCardConfig.me.Cards by card_id, and logs a warning and
/// returns null when it is absent.
/// </summary>
public static class WarArmExtensions {
    public static CardRecordObject Card(this protoc.gameproto.WarArm warArm) {
        if(MyCardConfig.me.Cards.ContainsKey(warArm.card_id))
            return MyCardConfig.me.Cards[warArm.card_id];
        UnityEngine.Debug.LogWarning("找不到编号为:" + warArm.card_id + "的武将");
        return null;
    }
}
