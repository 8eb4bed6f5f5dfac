/*
 * Turns a tapped info entry into an Android intent based on its InfoType. Web links open in a
 * viewer, phone numbers open the dialer, and e-mail addresses open a send chooser. Address
 * entries, product entries and any other type do nothing.
 */
using System;
using Android.Net;
using Android.Content;
using Lanravik.AroundStation.Droid.TableItems;
using Android.App;

namespace Lanravik.AroundStation.Droid.ComponentsUtility
{
    public class InfoItemAction
    {
        public InfoItemAction()
        {
        }

        public static void Action(InfoType type, string title, Activity ctx)
        {
            switch (type)
            {
                case InfoType.WEB:
                    var web = new Intent(Intent.ActionView);
                    web.SetData(Android.Net.Uri.Parse(title));
                    ctx.StartActivity(web);

                    break;
                case InfoType.TEL:
                    var tel = new Intent(Intent.ActionDial);
                    // Removes every "tel" from the text and trims it, so "tel 555 1234" becomes
                    // "tel:555 1234". ActionDial only fills in the dialer; the user still places
                    // the call.
                    tel.SetData(Android.Net.Uri.Parse(
                        String.Format("tel:{0}", title.Replace("tel", string.Empty).Trim())));

                    ctx.StartActivity(tel);

                    break;
                case InfoType.EMAIL:
                    var email = new Intent(Intent.ActionSend);
                    email.SetType("plain/text");
                    // ExtraEmail expects an array of recipients, so the single address is wrapped
                    // in one.
                    email.PutExtra(Android.Content.Intent.ExtraEmail, new[] { title });
                    ctx.StartActivity(Intent.CreateChooser(email, string.Empty));
                    break;
                case InfoType.ADR:
                    break;
                case InfoType.PRODUCT:
                default:
                    break;
            }

        }
    }
}
