
/// <summary>
/// On registration, fills a new Filtrate2 with every word in the loaded DirtywordConfig list, each
/// paired with "*", and exposes one shared instance as me.
/// </summary>
public class DirtywordSE : BaseCommand
{
    public Filtrate2 Filtrate2;

    public override void onRegister()
    {
        base.onRegister();

        Filtrate2 = new Filtrate2();
        for (int i = 0; i < ConfigController.me.LoadConfig<pEntitys.xml.DirtywordConfig>().dirtywordList.Count; i++)
        {
            Filtrate2.Add(ConfigController.me.LoadConfig<pEntitys.xml.DirtywordConfig>().dirtywordList[i], "*");
        }
    }
   public static readonly DirtywordSE me = new DirtywordSE();
}
