// Stand-in of Android (Mono.Android): fills menus from the app's Resources/menu/*.xml.
using System.Linq;
using Android.Content;
using Android.Headless;

namespace Android.Views
{
    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context context;

        public MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var builder = (MenuBuilder)menu;
            var xml = ResourceMap.Load("menu", menuRes);
            // Items inside submenus are added flat to the top menu, where Android builds a submenu
            // for them.
            foreach (var element in xml.Root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var a = new LayoutAttributes(context, element);
                builder.Add(a.Id("id"), a.Text("title"), a.Get("visible") != "false");
            }
        }
    }
}
