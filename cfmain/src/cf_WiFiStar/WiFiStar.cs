/*
 * Keeps animated WPF button markers, one for each distinct (stSSID, stCOMM1, dw802_11TYPE) entry
 * of AerialStar.pWiFiAvailableItem_array, placed on five rings whose radius shrinks as the entry's
 * level rises from 1 to 5. analyzeDeviceInfo reconciles the lists in AerialStar.wifi with that
 * array: markers fly in through create_array, hop rings through change_array and fly out through
 * remove_array, while settled markers sit in star_array, one list per level. updateMovingStar and
 * updateNormalStar then advance markers one tick per call and return those whose pos they set.
 * sortStarArray keeps each ring evenly spaced by queuing rotations, which are counted in
 * AerialStar.moving. Markers are matched by Button reference throughout, and removeAerialStar uses
 * a marker's status to find the list that holds it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace cf_WiFiStar
{
    using System.Collections;
    using System.Runtime.InteropServices;
    using cf_AerialStar;
    using WI_CS;

    public class WiFiStar
    {
        /// <summary>
        /// Runs three passes in this order: drop duplicate entries, update or create markers, then
        /// fly out markers whose network is gone. The last pass walks the star_array taken at the
        /// start, so markers created in this call are never removed by it. A marker flying out
        /// matches no network, so one that comes back gets a new marker while the old one leaves.
        /// </summary>
        public void analyzeDeviceInfo()
        {
            // Works on a shallow copy, so changes to the shared array during this call do not
            // shift the loops below.
            var check_array = (ArrayList)AerialStar.pWiFiAvailableItem_array.Clone();
            var info_array = new ArrayList();
            // This is a new list holding every marker from all eight lists. changeAerialStar and
            // removeAerialStar edit the shared lists while this one stays fixed.
            var star_array = getAllStarArray();
            CFWRP_WI_AvailableList info = null;
            CFWRP_WI_AvailableList tmp = new CFWRP_WI_AvailableList();
            int j;
            //find information duplication
            for(int i = 0; i < check_array.Count; i++)
            {
                info = (CFWRP_WI_AvailableList)check_array[i];
                for(j = 0; j < info_array.Count; j++)
                {
                    tmp = (CFWRP_WI_AvailableList)info_array[j];
                    // Entries count as the same network when all three fields match. The first
                    // such entry is kept and later ones are dropped.
                    if((info.stSSID == tmp.stSSID) && (info.stCOMM1 == tmp.stCOMM1) && (info.dw802_11TYPE == tmp.dw802_11TYPE))
                    {
                        break;
                    }
                }
                if(j >= info_array.Count)
                    info_array.Add(info);
            }
            // Cleared first, so that it ends up as the Button of the last NORMAL marker whose
            // entry has dwCON equal to 1, or null when there is none.
            AerialStar.ctrl.connectObj = null;
            //	create and change WiFi star
            for(int i = 0; i < info_array.Count; i++)
            {
                info = (CFWRP_WI_AvailableList)info_array[i];
                // check old information
                for(j = 0; j < star_array.Count; j++)
                {
                    WIFI_INFO star = (WIFI_INFO)star_array[j];
                    if((info.stSSID == star.info.stSSID) && (info.stCOMM1 == star.info.stCOMM1) && (info.dw802_11TYPE == star.info.dw802_11TYPE) && !AerialStar.wifi.remove_array.Contains(star))
                    {
                        // A marker that is arriving, rotating or hopping still counts as matched,
                        // so no duplicate is created. Its IsConfig and level are not updated in
                        // this call.
                        if(star.status == STAR_STATUS.NORMAL)
                        {
                            bool _config = (info.dwCON == 1);
                            if(_config)
                                AerialStar.ctrl.connectObj = star.obj;
                            if(star.IsConfig != _config)
                            {
                                star.IsConfig = _config;
                                // The marker is NORMAL, so it sits in its level list and
                                // getStarIndex finds it there.
                                setStarArray(star);
                            }
                            if(info.dwLEVEL == star.level)
                                break;
                            // Example: dwLEVEL 4 for a marker on level 2 sends it from radius 192
                            // inward to 118 through change_array.
                            changeAerialStar(star.level, getStarIndex(star), info.dwLEVEL);
                        }
                        break;
                    }
                }
                // create new star
                if(j >= star_array.Count)
                    createAerialStar(info);
            }

            // Runs after all creations, so every marker still in create_array, new or older, is
            // respaced from the last one's angle.
            sortCreStar();
            //	find leave WiFi star
            for(int i = 0; i < star_array.Count; i++)
            {
                WIFI_INFO star = (WIFI_INFO)star_array[i];
                for(j = 0; j < info_array.Count; j++)
                {
                    info = (CFWRP_WI_AvailableList)info_array[j];
                    if((info.stSSID == star.info.stSSID) && (info.stCOMM1 == star.info.stCOMM1) && (info.dw802_11TYPE == star.info.dw802_11TYPE) && !AerialStar.wifi.remove_array.Contains(star))
                    {
                        break;
                    }
                }
                if(j >= info_array.Count)
                    removeAerialStar(star);
            }

        }
        /// <summary>
        /// Ring radius for each level, indexed by level - 1: level 1 is the outer ring and level 5
        /// the inner one. Levels outside 1 to 5 have no entry here and no star_array list.
        /// </summary>
        private double[] level_radius = new double[]{
			228, 192, 154, 118, 80
		};
        /// <summary>
        /// The marker starts on the circle of radius half the control width around ctrl.center, at
        /// the angle calcNearSource picks. It waits in create_array for updateMovingStar to fly it
        /// inward.
        /// </summary>
        private WIFI_INFO createAerialStar(CFWRP_WI_AvailableList info)
        {
            var star = new Button();
            var sub = new Button();
            var item = new WIFI_INFO();
            var menu = new ContextMenu();
            var conn = new MenuItem();
            var disc = new MenuItem();

            star.Style = AerialStar.ctrl.wiStyle;
            // Maps dw802_11TYPE codes to the one-letter label shown on the marker. Code 1 gets an
            // empty label and any unlisted code gets "?".
            switch (info.dw802_11TYPE)
            {
                case 1:
                    star.Content = ""; break;
                case 4:
                    star.Content = "a"; break;
                case 2:
                case 5:
                    star.Content = "b"; break;
                case 6:
                    star.Content = "g"; break;
                case 7:
                case 12:
                    star.Content = "n"; break;
                default:
                    star.Content = "?"; break;
            }
            sub.Style = AerialStar.ctrl.wiStyleSub;
            // The companion button shows stSSID, stCOMM1 and stCOMM2 on three lines.
            sub.Content = info.stSSID + "\n" + info.stCOMM1 + "\n" + info.stCOMM2;

            item.status = STAR_STATUS.CREATE;
            item.obj = star;
            item.obj_sub = sub;
            item.level = info.dwLEVEL;
            item.angle = calcNearSource(info.dwLEVEL);
            item.move_radius = AerialStar.ctrl.width / 2.0;
            item.pos = calcMovingPos(item.move_radius, item.angle);
            item.info = info;
            item.IsConfig = (info.dwCON == 1);
            var name = new CFWRP_NLS();
            name.stID = "IDS_CONNECT";
            // If the native load returns false, the menu item is left without a header.
            if(CFWRP_NdsLoadString(name))
                conn.Header = name.stBuff;
            // stBuff now holds the first text only, so the second string gets a fresh Size buffer.
            name = new CFWRP_NLS();
            name.stID = "IDS_TRAY_QC_DISCONNECT";
            if(CFWRP_NdsLoadString(name))
                disc.Header = name.stBuff;

            // 接続/切断はそのネットワークに対して行い、結果は次の検索の dwCON で星に反映される
            conn.Click += delegate { CFWRP_WI_Connect(item.info); };
            disc.Click += delegate { CFWRP_WI_Disconnect(item.info); };
            menu.Items.Add(conn);
            menu.Items.Add(disc);
            item.obj.ContextMenu = menu;

            // The marker now belongs to create_array until updateMovingStar lands it in its level
            // list.
            AerialStar.wifi.create_array.Add(item);
            return item;
        }
        /// <summary>
        /// Takes the marker out of the list its status points to and queues it in remove_array as
        /// REMOVE. A CHANGE marker still carries its old level, so it leaves from the old ring
        /// radius. UNREMOVE markers are only dropped, and REMOVE markers are left as they are.
        /// </summary>
        private void removeAerialStar(WIFI_INFO star)
        {
            switch (star.status)
            {
                case STAR_STATUS.CREATE:
                case STAR_STATUS.UNCREATE:
                    removeCreateArray(star);
                    break;
                case STAR_STATUS.NORMAL:
                case STAR_STATUS.MOVE:
                    removeStarArray(star.level, star);
                    break;
                case STAR_STATUS.CHANGE:
                    removeChangeArray(star);
                    break;
                case STAR_STATUS.UNREMOVE:
                    removeRemoveArray(star);
                    return;
                case STAR_STATUS.REMOVE:
                    return;
                default:
                    return;
            }
            star.status = STAR_STATUS.REMOVE;
            // Example: a level 3 marker starts flying out from radius 154.
            star.move_radius = level_radius[star.level - 1];
            AerialStar.wifi.remove_array.Add(star);
        }
        [DllImport("CFWRP_CS.dll")]
        private static extern bool CFWRP_NdsLoadString([In, Out] CFWRP_NLS pndsNLS);
        [DllImport("CFWRPAR_CS.dll")]
        private static extern int CFWRP_WI_Connect([In] CFWRP_WI_AvailableList pItem);
        [DllImport("CFWRPAR_CS.dll")]
        private static extern int CFWRP_WI_Disconnect([In] CFWRP_WI_AvailableList pItem);
        /// <summary>
        /// Pulls the marker at index out of the level list and marks it CHANGE with target
        /// move_level. It enters change_array at its current ring radius, and the ring is respaced
        /// without it.
        /// </summary>
        private void changeAerialStar(int level, int index, int move_level)
        {
            WIFI_INFO item = (WIFI_INFO)AerialStar.wifi.star_array[level - 1][index];
            item.status = STAR_STATUS.CHANGE;
            item.move_level = move_level;
            item.move_radius = level_radius[level - 1];
            removeStarArray(level, item);
            AerialStar.wifi.change_array.Add(item);
            sortStarArray(level, null);
        }
        /// <summary>
        /// Puts a landed marker into its ring as NORMAL and respaces the ring with it as anchor. It
        /// keeps its angle while rotations are queued for the others. The angle first steps back
        /// one unit with wrapping, so 0 becomes ROTATE_CIRCLE_ANGLE - 1.
        /// </summary>
        private void addStarArray(int level, WIFI_INFO star)
        {
            star.status = STAR_STATUS.NORMAL;
            star.level = level;
            star.angle -= 1;
            if(star.angle < 0)
                star.angle += AerialStar.ROTATE_CIRCLE_ANGLE;
            AerialStar.wifi.star_array[level - 1].Add(star);
            sortStarArray(level, star);
        }
        /// <summary>
        /// Removes the first entry with the same Button, if any. The ring is then respaced with no
        /// anchor, so its lowest-angle marker stays where it is.
        /// </summary>
        private void removeStarArray(int level, WIFI_INFO star)
        {
            for(int i = 0; i < AerialStar.wifi.star_array[level - 1].Count; i++)
            {
                var tmp = (WIFI_INFO)AerialStar.wifi.star_array[level - 1][i];
                if(tmp.obj == star.obj)
                {
                    AerialStar.wifi.star_array[level - 1].RemoveAt(i);
                    break;
                }
            }
            sortStarArray(level, null);
        }
        /// <summary>
        /// star must already be in the list for star.level. Otherwise getStarIndex returns Count,
        /// and the ArrayList indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void setStarArray(WIFI_INFO star)
        {
            int index = getStarIndex(star);
            AerialStar.wifi.star_array[star.level - 1][index] = star;
        }
        /// <summary>
        /// Matches by Button reference. Returns the list's Count when the marker is absent.
        /// </summary>
        private int getStarIndex(WIFI_INFO star)
        {
            ArrayList list = AerialStar.wifi.star_array[star.level - 1];
            int i = 0;
            for(i = 0; i < list.Count; i++)
            {
                var tmp = (WIFI_INFO)list[i];
                if(star.obj == tmp.obj)
                    break;
            }
            return i;
        }
        /// <summary>
        /// Order is the level lists 1 to 5, then the create, remove and change lists.
        /// searchMouseOverObj and searchStarObj return the first hit in this order.
        /// </summary>
        public ArrayList getAllStarArray()
        {
            var ret = new ArrayList();
            ret.AddRange(AerialStar.wifi.star_array[0]);
            ret.AddRange(AerialStar.wifi.star_array[1]);
            ret.AddRange(AerialStar.wifi.star_array[2]);
            ret.AddRange(AerialStar.wifi.star_array[3]);
            ret.AddRange(AerialStar.wifi.star_array[4]);

            ret.AddRange(AerialStar.wifi.create_array);
            ret.AddRange(AerialStar.wifi.remove_array);
            ret.AddRange(AerialStar.wifi.change_array);
            return ret;
        }
        /// <summary>
        /// AerialStar.moving is zeroed as well, since every MOVE marker it counted has just been
        /// cleared.
        /// </summary>
        public void removeAllStarArray()
        {
            AerialStar.wifi.star_array[0].Clear();
            AerialStar.wifi.star_array[1].Clear();
            AerialStar.wifi.star_array[2].Clear();
            AerialStar.wifi.star_array[3].Clear();
            AerialStar.wifi.star_array[4].Clear();
            AerialStar.wifi.create_array.Clear();
            AerialStar.wifi.remove_array.Clear();
            AerialStar.wifi.change_array.Clear();
            AerialStar.moving = 0;
            AerialStar.ctrl.connectObj = null;
        }

        /// <summary>
        /// Spaces all arriving markers evenly around the whole circle, whatever their level. The
        /// last marker keeps its angle and each earlier one sits one unit further back. Example
        /// with three markers and the last at angle A: unit is ROTATE_CIRCLE_ANGLE / 3 (integer
        /// division), and the others get A - unit and A - 2·unit, each raised by
        /// ROTATE_CIRCLE_ANGLE until non-negative.
        /// </summary>
        private void sortCreStar()
        {
            var count = AerialStar.wifi.create_array.Count;
            if(count < 2)
                return;
            WIFI_INFO item = null;
            var angle = ((WIFI_INFO)AerialStar.wifi.create_array[count - 1]).angle;
            var unit = AerialStar.ROTATE_CIRCLE_ANGLE / count;
            for(int i = count - 2; i >= 0; i--)
            {
                item = (WIFI_INFO)AerialStar.wifi.create_array[i];
                item.angle = angle - unit;
                while(item.angle < 0)
                    item.angle += AerialStar.ROTATE_CIRCLE_ANGLE;
                angle -= unit;
                AerialStar.wifi.create_array[i] = item;
            }
        }
        /// <summary>
        /// Sorts a ring by angle, then queues rotations that set its markers unit =
        /// ROTATE_CIRCLE_ANGLE / Count apart around an anchor. The anchor is src when given, or
        /// else the lowest-angle marker. The anchor becomes NORMAL and stays put. Each earlier
        /// marker aims one unit further back and each later one one unit further ahead. A marker
        /// with a nonzero offset becomes MOVE and is counted in AerialStar.moving.
        /// </summary>
        private void sortStarArray(int level, WIFI_INFO src)
        {
            if(AerialStar.wifi.star_array[level - 1].Count < 2)
                return;
            WIFI_INFO temp = null;
            var unit = AerialStar.ROTATE_CIRCLE_ANGLE / AerialStar.wifi.star_array[level - 1].Count;
            int angle = 0, i = 0, j = 0, num = 0;
            // Exchange sort by ascending angle, so index order follows position around the ring.
            for(i = 0; i < AerialStar.wifi.star_array[level - 1].Count - 1; i++)
                for(j = i + 1; j < AerialStar.wifi.star_array[level - 1].Count; j++)
                {
                    if(((WIFI_INFO)AerialStar.wifi.star_array[level - 1][i]).angle > ((WIFI_INFO)AerialStar.wifi.star_array[level - 1][j]).angle)
                    {
                        temp = (WIFI_INFO)AerialStar.wifi.star_array[level - 1][i];
                        AerialStar.wifi.star_array[level - 1][i] = AerialStar.wifi.star_array[level - 1][j];
                        AerialStar.wifi.star_array[level - 1][j] = temp;
                    }
                }
            if(src != null)
            {
                for(num = 0; num < AerialStar.wifi.star_array[level - 1].Count; num++)
                    if(((WIFI_INFO)AerialStar.wifi.star_array[level - 1][num]).obj == src.obj)
                        break;
            }
            // Example with the anchor at index 2, angle 100, and unit 30: index 1 aims at 70 and
            // index 0 at 40, so a marker at 65 gets move_angle 5, and index 3 aims at 130. C# %
            // keeps the sign, so offsets can be negative and turn a marker backwards.
            if(num > 0)
            {
                angle = ((WIFI_INFO)AerialStar.wifi.star_array[level - 1][num]).angle;
                for(i = num - 1; i >= 0; i--)
                {
                    temp = (WIFI_INFO)AerialStar.wifi.star_array[level - 1][i];
                    temp.move_angle = angle - unit - temp.angle;
                    temp.move_angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
                    if(temp.move_angle != 0)
                    {
                        temp.status = STAR_STATUS.MOVE;
                        // updateMovingStar waits until this count reaches zero before turning the
                        // marker.
                        temp.count = 4;
                        AerialStar.moving++;
                    }
                    angle -= unit;
                    AerialStar.wifi.star_array[level - 1][i] = temp;
                }
            }
            temp = (WIFI_INFO)AerialStar.wifi.star_array[level - 1][num];
            temp.move_angle = 0;
            temp.count = 0;
            temp.status = STAR_STATUS.NORMAL;
            angle = temp.angle;
            AerialStar.wifi.star_array[level - 1][num] = temp;
            for(i = num + 1; i < AerialStar.wifi.star_array[level - 1].Count; i++)
            {
                temp = (WIFI_INFO)AerialStar.wifi.star_array[level - 1][i];
                temp.move_angle = angle + unit - temp.angle;
                if(temp.move_angle != 0)
                {
                    temp.status = STAR_STATUS.MOVE;
                    temp.count = 4;
                    AerialStar.moving++;
                }
                angle += unit;
                AerialStar.wifi.star_array[level - 1][i] = temp;
            }
        }
        /// <summary>
        /// Start angle for a new marker on level: 360 - 360 / (Count + 1) for the Count markers now
        /// in that ring, times four, plus the angle of the ring's first marker, then wrapped into
        /// range. With three markers, 360 - 90 = 270 and times four gives 1080, before the offset
        /// is added. An empty ring gives 0.
        /// </summary>
        private int calcNearSource(int level)
        {
            int count = AerialStar.wifi.star_array[level - 1].Count;	// add 1 in this level
            var ret = 360 - (360 / (count + 1));					// oblique position where is most far from source

            for(int i = 0; i < AerialStar.wifi.create_array.Count; i++)
                if(((WIFI_INFO)AerialStar.wifi.create_array[i]).level == level)
                    count++;
            for(int i = 0; i < AerialStar.wifi.change_array.Count; i++)
                if(((WIFI_INFO)AerialStar.wifi.change_array[i]).move_level == level)
                    count++;
            ret *= 4;
            if(AerialStar.wifi.star_array[level - 1].Count > 0)
                ret += ((WIFI_INFO)AerialStar.wifi.star_array[level - 1][0]).angle;
            ret %= AerialStar.ROTATE_CIRCLE_ANGLE;
            while(ret < 0)
                ret += AerialStar.ROTATE_CIRCLE_ANGLE;
            return ret;
        }
        /// <summary>
        /// Converts a ring angle and radius to screen coordinates around ctrl.center, with radian 0
        /// pointing straight up. X uses the sine, and the cosine is subtracted from Y because
        /// screen Y grows downward. The 4 px taken off both axes matches the - 4 applied to
        /// pos_array points elsewhere.
        /// </summary>
        private Point calcMovingPos(double radius, int angle)
        {
            Point pos = new Point(0, 0);
            pos.X = Math.Sin(AerialStar.rad_array[angle]) * radius + AerialStar.ctrl.center.X - 4.0;
            pos.Y = AerialStar.ctrl.center.Y - Math.Cos(AerialStar.rad_array[angle]) * radius - 4.0;
            return pos;
        }
        /// <summary>
        /// Straight-line distance: (0,0) to (3,4) gives 5.
        /// </summary>
        private double calcLength(Point from, Point to)
        {
            double a = Math.Pow(Math.Abs(from.Y - to.Y), 2);
            double b = Math.Pow(Math.Abs(from.X - to.X), 2);
            double sum = Math.Sqrt(a + b);
            return sum;
        }
        /// <summary>
        /// Returns the first marker Button the mouse is over, in getAllStarArray order, or null.
        /// </summary>
        public Button searchMouseOverObj()
        {
            var star_array = getAllStarArray();
            Button ret = null;
            for(int i = 0; i < star_array.Count; i++)
            {
                if(((WIFI_INFO)star_array[i]).obj.IsMouseOver)
                {
                    ret = ((WIFI_INFO)star_array[i]).obj;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the marker that owns obj, or null when no list holds it.
        /// </summary>
        public WIFI_INFO searchStarObj(Button obj)
        {
            var star_array = getAllStarArray();
            int i = 0;
            for(i = 0 ; i < star_array.Count ; i++)
                if(((WIFI_INFO)star_array[i]).obj == obj)
                    break;
            if(i >= star_array.Count)
                return null;
            return (WIFI_INFO)star_array[i];
        }

        /// <summary>
        /// Each of these three helpers removes only the first entry with the same Button and does
        /// nothing when none matches.
        /// </summary>
        private void removeCreateArray(WIFI_INFO star)
        {
            for(int i = 0; i < AerialStar.wifi.create_array.Count; i++)
                if(((WIFI_INFO)AerialStar.wifi.create_array[i]).obj == star.obj)
                {
                    AerialStar.wifi.create_array.RemoveAt(i);
                    return;
                }
        }
        private void removeChangeArray(WIFI_INFO star)
        {
            for(int i = 0; i < AerialStar.wifi.change_array.Count; i++)
                if(((WIFI_INFO)AerialStar.wifi.change_array[i]).obj == star.obj)
                {
                    AerialStar.wifi.change_array.RemoveAt(i);
                    return;
                }
        }
        private void removeRemoveArray(WIFI_INFO star)
        {
            for(int i = 0; i < AerialStar.wifi.remove_array.Count; i++)
                if(((WIFI_INFO)AerialStar.wifi.remove_array[i]).obj == star.obj)
                {
                    AerialStar.wifi.remove_array.RemoveAt(i);
                    return;
                }
        }

        /// <summary>
        /// Advances every transitional marker by one tick and returns each one it touched: all of
        /// the create, remove and change lists, plus the MOVE markers that turned. Landed markers
        /// are gathered in temp and moved after each loop, because removing them from the list
        /// being walked by index would skip entries.
        /// </summary>
        public ArrayList updateMovingStar()
        {
            WIFI_INFO item = new WIFI_INFO();
            ArrayList result = new ArrayList();
            ArrayList temp = new ArrayList();
            // Returns an empty list when nothing is arriving, leaving, hopping or rotating.
            if((AerialStar.wifi.create_array.Count == 0) && (AerialStar.wifi.remove_array.Count == 0) && (AerialStar.wifi.change_array.Count == 0) && (AerialStar.moving == 0))
                return result;
            temp.Clear();
            for(int i = 0; i < AerialStar.wifi.create_array.Count; i++)
            {
                item = (WIFI_INFO)AerialStar.wifi.create_array[i];
                item.angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
                // Arriving markers close in 16 px per tick while more than 30 px outside their
                // ring, then 2 px per tick. With a control width of 500, a level 5 marker starts
                // at 250 and reaches 106 in nine big steps. It reaches 80 after thirteen small
                // ones and lands on that 22nd tick.
                double unit = ((level_radius[item.level - 1] + 30) < item.move_radius) ? 16 : 2;
                item.move_radius -= unit;
                item.pos = calcMovingPos(item.move_radius, item.angle);
                if(level_radius[item.level - 1] >= item.move_radius)
                {
                    // Snapping to the precomputed point for ring and angle cancels any overshoot
                    // of up to one step.
                    item.pos.X = AerialStar.wifi.pos_array[item.level - 1, item.angle].X - 4;
                    item.pos.Y = AerialStar.wifi.pos_array[item.level - 1, item.angle].Y - 4;
                    temp.Add(item);
                }
                result.Add(item);
                AerialStar.wifi.create_array[i] = item;
            }
            for(int i = 0; i < temp.Count; i++)
            {
                item = (WIFI_INFO)temp[i];
                removeCreateArray(item);
                addStarArray(item.level, item);
            }

            // Leaving markers fly outward 16 px per tick. Once pos leaves the control's bounds
            // they become UNREMOVE, but they stay in remove_array and are still moved and returned
            // until analyzeDeviceInfo drops them.
            for(int i = 0; i < AerialStar.wifi.remove_array.Count; i++)
            {
                item = (WIFI_INFO)AerialStar.wifi.remove_array[i];
                item.angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
                item.move_radius += 16;
                item.pos = calcMovingPos(item.move_radius, item.angle);
                if(item.pos.X < 0 || item.pos.X >= AerialStar.ctrl.width ||
                    item.pos.Y < 0 || item.pos.Y >= AerialStar.ctrl.height)
                {
                    item.status = STAR_STATUS.UNREMOVE;
                }
                AerialStar.wifi.remove_array[i] = item;
                result.Add(item);
            }

            temp.Clear();
            for(int i = 0; i < AerialStar.wifi.change_array.Count; i++)
            {
                item = (WIFI_INFO)AerialStar.wifi.change_array[i];
                // Hopping markers keep turning one unit per tick while their radius moves toward
                // the target ring.
                item.angle += 1;
                item.angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
                // A higher level is a smaller ring, so this branch moves inward. It takes 8 px
                // steps while more than 30 px outside the target, then 2 px, and lands instead of
                // stepping once the next step would reach or pass the ring.
                if(item.level < item.move_level)
                {
                    double unit = ((level_radius[item.move_level - 1] + 30) < item.move_radius) ? 8 : 2;
                    if(level_radius[item.move_level - 1] < (item.move_radius - unit))
                    {
                        item.move_radius -= unit;
                        item.pos = calcMovingPos(item.move_radius, item.angle);
                    }
                    else
                    {
                        item.pos.X = AerialStar.wifi.pos_array[item.move_level - 1, item.angle].X - 4;
                        item.pos.Y = AerialStar.wifi.pos_array[item.move_level - 1, item.angle].Y - 4;
                        temp.Add(item);
                    }
                }
                else
                {
                    // Outward mirror of the branch above.
                    double unit = ((level_radius[item.move_level - 1] - 30) > item.move_radius) ? 8 : 2;
                    if(level_radius[item.move_level - 1] > (item.move_radius + unit))
                    {
                        item.move_radius += unit;
                        item.pos = calcMovingPos(item.move_radius, item.angle);
                    }
                    else
                    {
                        item.pos.X = AerialStar.wifi.pos_array[item.move_level - 1, item.angle].X - 4;
                        item.pos.Y = AerialStar.wifi.pos_array[item.move_level - 1, item.angle].Y - 4;
                        temp.Add(item);
                    }
                }
                AerialStar.wifi.change_array[i] = item;
                result.Add(item);
            }
            // addStarArray sets level to move_level, which completes the hop.
            for(int i = 0; i < temp.Count; i++)
            {
                item = (WIFI_INFO)temp[i];
                removeChangeArray(item);
                addStarArray(item.move_level, item);
            }

            // Turns MOVE markers whose delay has run out by up to 4 units per tick toward their
            // target. The final step adds move_angle less one (or plus one when negative) and ends
            // the move. Example: move_angle 10 turns 4, then 4, then 1, so 9 units in total.
            for(int i = 1; i <= 5; i++)
            {
                for(int j = 0; j < AerialStar.wifi.star_array[i - 1].Count; j++)
                {
                    item = (WIFI_INFO)AerialStar.wifi.star_array[i - 1][j];
                    if((item.status == STAR_STATUS.MOVE) && (item.count == 0))
                    {
                        if(item.move_angle > 0)
                        {
                            if(item.move_angle > 4)
                            {
                                item.angle += 4;
                                item.move_angle -= 4;
                            }
                            else
                            {
                                item.angle += item.move_angle - 1;
                                item.status = STAR_STATUS.NORMAL;
                                AerialStar.moving--;
                            }
                        }
                        else
                        {
                            if((item.move_angle * -1) > 4)
                            {
                                item.angle -= 4;
                                item.move_angle += 4;
                            }
                            else
                            {
                                item.angle += item.move_angle + 1;
                                item.status = STAR_STATUS.NORMAL;
                                AerialStar.moving--;
                            }
                        }
                        // Keeps angle within 0 to ROTATE_CIRCLE_ANGLE - 1 before it indexes
                        // pos_array.
                        while(item.angle < 0)
                            item.angle += AerialStar.ROTATE_CIRCLE_ANGLE;
                        item.angle %= AerialStar.ROTATE_CIRCLE_ANGLE;

                        item.pos.X = AerialStar.wifi.pos_array[item.level - 1, item.angle].X - 4;
                        item.pos.Y = AerialStar.wifi.pos_array[item.level - 1, item.angle].Y - 4;
                        AerialStar.wifi.star_array[i - 1][j] = item;
                        result.Add(item);
                    }
                    else if((item.status == STAR_STATUS.MOVE) && (item.count > 0))
                    {
                        // Counts down the four-tick delay that sortStarArray set.
                        item.count--;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rotates every NORMAL ring marker one unit and returns only those markers. Arriving
        /// markers still in CREATE become UNCREATE. MOVE markers past their delay gain one unit of
        /// offset, matching the unit the NORMAL markers advance in this call.
        /// </summary>
        public ArrayList updateNormalStar()
        {
            WIFI_INFO item = new WIFI_INFO();
            var result = new ArrayList();

            for(int i = 0; i < AerialStar.wifi.create_array.Count; i++)
                if(((WIFI_INFO)AerialStar.wifi.create_array[i]).status == STAR_STATUS.CREATE)
                    ((WIFI_INFO)AerialStar.wifi.create_array[i]).status = STAR_STATUS.UNCREATE;
            for(int i = 1; i <= 5; i++)
            {
                for(int j = 0; j < AerialStar.wifi.star_array[i - 1].Count; j++)
                {
                    item = (WIFI_INFO)AerialStar.wifi.star_array[i - 1][j];
                    if(item.status == STAR_STATUS.NORMAL)
                    {
                        item.angle += 1;
                        item.angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
                        item.pos.X = AerialStar.wifi.pos_array[i - 1, item.angle].X - 4;
                        item.pos.Y = AerialStar.wifi.pos_array[i - 1, item.angle].Y - 4;
                        result.Add(item);
                    }
                    else if((item.status == STAR_STATUS.MOVE) && (item.count == 0))
                    {
                        item.move_angle += 1;
                    }
                    AerialStar.wifi.star_array[i - 1][j] = item;
                }
            }
            return result;
        }
    }
}
