/*
 * Keeps the Bluetooth star display in step with the latest device search and animates it. Stars
 * live in three shared lists on AerialStar.bt: create_array holds stars flying in, star_array
 * holds stars sitting on the ring, and remove_array holds stars flying out. analyzeDeviceInfo
 * compares the found devices with all three lists, adds a star to create_array for each new device
 * and moves stars of vanished devices to remove_array. updateMovingStar is called repeatedly; it
 * steps each star's radius or angle, moves stars between lists as they arrive or leave, and
 * returns the stars whose position changed. After each change to star_array, its stars are spaced
 * evenly again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Collections;

using cf_AerialStar;
using BT_CS;

namespace cf_BTStar {
	/// <summary>
	/// BTStarオブジェクトの生成/削除を行うクラス
	/// 表示配置はAerialStarクラスを使用
	/// </summary>
	class BTStar {
		#region public method
		/// <summary>
		/// 見つかったデバイスと表示ボタンの差分を確認して
		/// 新規作成データの追加、不要データの削除を行います
		/// </summary>
		public void analyzeDeviceInfo() {
			// 検索で取得したデバイスの配列
			ArrayList pDevArray = (ArrayList)AerialStar.pBtRemoteDeviceItem_array.Clone();
			// Devices are matched to stars by stCOMM1 only, and never to a leaving star, so a device
			// that comes back gets a new star while its old one still leaves and is dropped. The
			// device list is copied first, so both passes below see the same set.
			CFWRP_BT_RemoteDeviceList pDev = new CFWRP_BT_RemoteDeviceList();

			// Bluetoothコンピュータアイコン表示
			AerialStar.ctrl.btDeviceInfo = AerialStar.pBtLocalDeviceInfo;

			// 現在表示しているデバイスの配列
			ArrayList curArray = new ArrayList();
			// Leaving stars are in curArray too, but the match tests below skip them.
			curArray.AddRange(AerialStar.bt.star_array);
			curArray.AddRange(AerialStar.bt.create_array);
			curArray.AddRange(AerialStar.bt.remove_array);
			BT_INFO cur = new BT_INFO();

			// 同じものがあるかチェックする
			int i, j;
			for (i = 0; i < pDevArray.Count; i++) {
				pDev = (CFWRP_BT_RemoteDeviceList)(pDevArray[i]);
				// j reaches curArray.Count only when no live star has the same stCOMM1, and the
				// test after the loop reads that exit value.
				for (j = 0; j < curArray.Count; j++) {
					cur = (BT_INFO)(curArray[j]);
					if (pDev.stCOMM1.CompareTo(cur.info.stCOMM1) == 0 && !AerialStar.bt.remove_array.Contains(cur)) {
						break;
					}
				}
				// 表示が無ければ作成配列追加
				if (j >= curArray.Count) {
					createAerialStar(pDev);
				}
			}
			// Runs once after all new stars are added, so every creating star is spaced again
			// around the last one's angle.
			sortCreStar();

			// 消えるものがあるかチェックする
			for (j = 0; j < curArray.Count; j++) {
				cur = (BT_INFO)(curArray[j]);
				for (i = 0; i < pDevArray.Count; i++) {
					pDev = (CFWRP_BT_RemoteDeviceList)(pDevArray[i]);
					if (pDev.stCOMM1.CompareTo(cur.info.stCOMM1) == 0 && !AerialStar.bt.remove_array.Contains(cur)) {
						break;
					}
				}
				// 検出データに無ければ削除配列追加
				if (i >= pDevArray.Count) {
					removeAerialStar(cur);
				}
			}
		}

		/// <summary>
		/// Btstarオブジェクトと位置情報の作成を行い創造配列に追加
		/// 配置場所は次の配置場所から一番近い位置に作成
		/// </summary>
		/// <returns>新しく作成したBT_INFO</returns>
		private BT_INFO createAerialStar(CFWRP_BT_RemoteDeviceList info) {

			// The main button shows the icon name from CnvDevIcon; the sub button shows stFNAME,
			// stCOMM1 and stCOMM2 on three lines.
			Button obj = new Button();
			obj.Style = AerialStar.ctrl.btStyle;
			obj.Content = CnvDevIcon(info.dwICON);

			Button obj_sub = new Button();
			obj_sub.Style = AerialStar.ctrl.btStyleSub;
			obj_sub.Content = info.stFNAME + "\n" + info.stCOMM1 + "\n" + info.stCOMM2;

			BT_INFO star = new BT_INFO();
			star.status = BT_STAT.NORMAL_CREATE;	// 作成状態
			star.obj = obj;
			star.obj_sub = obj_sub;
			// The star starts at half the control width from the centre, outside the ring radius
			// of 154, and updateMovingStar flies it inward along this angle.
			star.angle = calcNearSource();
			star.move_radius = AerialStar.ctrl.width / 2;
			star.pos = calcMovingPos(star.move_radius, star.angle);
			star.info = info;

			AerialStar.bt.create_array.Add(star);
			return star;
		}

		/// <summary>
		/// Btstarオブジェクトを削除配列に追加
		/// 削除配列に追加後は削除演出が表示され完了後演出配列から削除される
		/// </summary>
		private void removeAerialStar(BT_INFO star) {

			// Status tells which list holds the star: NORMAL_CREATE and NORMAL_STAY in
			// create_array, ROTATE_ANGLE and ROTATE_STOP in star_array, NORMAL_REMOVE and
			// NORMAL_INVIS in remove_array, so each case removes it from its own list.
			switch (star.status) {
			case BT_STAT.NORMAL_STAY:
			case BT_STAT.NORMAL_CREATE:
				removeCreateArray(star);

				star.status = BT_STAT.NORMAL_REMOVE;
				// 154 is the radius where creating stars stop, so the outward flight starts from
				// the ring.
				star.move_radius = 154;
				AerialStar.bt.remove_array.Add(star);
				break;
			case BT_STAT.ROTATE_ANGLE:
			case BT_STAT.ROTATE_STOP:
				removeStarArray(star);
				// Sorts the remaining sitting stars again so they rotate to close the gap.
				sortStarArray();
				
				star.status = BT_STAT.NORMAL_REMOVE;
				star.move_radius = 154;
				AerialStar.bt.remove_array.Add(star);
				break;
			case BT_STAT.LARGE_REMOVE:
			case BT_STAT.NORMAL_REMOVE:
				break;
			case BT_STAT.NORMAL_INVIS:
				// The star has already flown outside the control, so taking it out of remove_array
				// ends it.
				removeRemoveArray(star);
				break;
			}
		}

		/// <summary>
		/// BTStarオブジェクトのArrayListを返します。
		/// </summary>
		public ArrayList getAllStarArray() {
			// The list is new on each call, so adding to it or removing from it leaves the shared
			// lists unchanged; the star objects in it are shared.
			ArrayList array = new ArrayList();
			array.AddRange(AerialStar.bt.star_array);
			array.AddRange(AerialStar.bt.create_array);
			array.AddRange(AerialStar.bt.remove_array);
			return array;
		}

		/// <summary>
		/// 創造/滞在/回転/削除中のObjectを空にする
		/// </summary>
		public void removeAllStarArray() {
			AerialStar.bt.star_array.Clear();
			AerialStar.bt.create_array.Clear();
			AerialStar.bt.remove_array.Clear();
		}

		/// <summary>
		/// 配列にあるBTstarオブジェクト位置情報を更新する
		/// </summary>
		public ArrayList updateMovingStar() {
			// 位置情報が書き換えれらた星データ
			ArrayList sarray = new ArrayList();
			ArrayList remArray = new ArrayList();

			// 更新データが無い場合は切り上げる
			if ((AerialStar.bt.create_array.Count == 0) && (AerialStar.bt.remove_array.Count == 0) && (AerialStar.bt.star_array.Count == 0)) {
				// Returns an empty list, meaning nothing needs redrawing.
				return sarray;
			}

			// 作成中のBTstarオブジェクト情報更新
			remArray.Clear();
			for (int i = 0; i < AerialStar.bt.create_array.Count; i++) {
				BT_INFO sdata = (BT_INFO)(AerialStar.bt.create_array[i]);
				// Example with control width 500: radius 250 becomes 234, 218, 202, 186, 170, then
				// 154, where 154 < 154 fails, so the sixth update hands the star to star_array.
				sdata.move_radius -= 16;
				// 作成から半径が移動しきったかどうか
				if (154 < sdata.move_radius) {
					sdata.angle = sdata.angle % AerialStar.ROTATE_CIRCLE_ANGLE;
					sdata.pos = calcMovingPos(sdata.move_radius, sdata.angle);
					sarray.Add(sdata);
				}
				else {
					// 完了場所位置に到達したBTobjをArrayListへ入れる
					remArray.Add(sdata);
				}
				AerialStar.bt.create_array[i] = sdata;
			}

			// 削除ArrayListから創造配列から削除し、滞在中配列へ移動
			for (int i = 0; i < remArray.Count; i++) {
				BT_INFO remStar = (BT_INFO)(remArray[i]);
				removeCreateArray(remStar);

				remStar.status = BT_STAT.ROTATE_STOP;
				// The arrived star snaps to the pos_array point for its angle, shifted by 16 as
				// calcMovingPos does.
				remStar.pos.X = AerialStar.bt.pos_array[remStar.angle].X - 16;
				remStar.pos.Y = AerialStar.bt.pos_array[remStar.angle].Y - 16;
				AerialStar.bt.star_array.Add(remStar);
				// sortStarArray runs after each arrival; it orders the stars by angle and sets the
				// rotations that space them evenly.
				sortStarArray();
			}

			// 削除中のBTstarオブジェクト情報更新
			for (int i = 0; i < AerialStar.bt.remove_array.Count; i++) {
				BT_INFO sdata = (BT_INFO)(AerialStar.bt.remove_array[i]);
				sdata.angle = sdata.angle % AerialStar.ROTATE_CIRCLE_ANGLE;
				// Leaving stars move 16 outward per update and turn NORMAL_INVIS once outside the
				// control. They stay in remove_array and in the returned list until the next
				// analyzeDeviceInfo drops them.
				sdata.move_radius += 16;
				sdata.pos = calcMovingPos(sdata.move_radius, sdata.angle);

				// コントロール枠の外にきたら非表示にする
				if ((sdata.pos.X < 0) || (sdata.pos.X >= AerialStar.ctrl.width) || (sdata.pos.Y < 0) || (sdata.pos.Y >= AerialStar.ctrl.height)) {
					sdata.status = BT_STAT.NORMAL_INVIS;
				}
				AerialStar.bt.remove_array[i] = sdata;
				sarray.Add(sdata);
			}

			// 後の処理で表示/作成演出して表示再描画をしているので表示中の表示位置を変更している。
			sarray.AddRange(updateNormalStar());
			return sarray;
		}

		/// <summary>
		/// 配列にある通常BTstarオブジェクト位置情報を更新する
		/// </summary>
		public ArrayList updateNormalStar() {
			// 作成終了星書き換えデータ
			ArrayList sarray = new ArrayList();

			// 創造配列のステータスを演出終了にする
			for (int i = 0; i < AerialStar.bt.create_array.Count; i++) {
				// A creating star is NORMAL_CREATE only until its first update; removeAerialStar
				// treats both states the same.
				if (((BT_INFO)AerialStar.bt.create_array[i]).status == BT_STAT.NORMAL_CREATE) {
					((BT_INFO)AerialStar.bt.create_array[i]).status = BT_STAT.NORMAL_STAY;
				}
			}

			// 滞在配列で移動するObjectを書き換える
			for (int i = 0; i < AerialStar.bt.star_array.Count; i++) {
				BT_INFO sdata = (BT_INFO)(AerialStar.bt.star_array[i]);
				if (sdata.status == BT_STAT.ROTATE_ANGLE) {
					// count delays a rotation: sortStarArray sets it to 4, so a star waits four
					// updates before turning. It then turns 4 units per update, and the last
					// partial step ends the rotation on its target.
					if (sdata.count == 0) {
						// Example: a move_angle of 10 turns 4, then 4, then the remaining 2 with
						// ROTATE_STOP; −10 turns −4, −4, then −2.
						if (0 < sdata.move_angle) {
							if (4 < sdata.move_angle) {
								sdata.angle += 4;
								sdata.move_angle -= 4;
								sarray.Add(sdata);
							}
							else {
								sdata.angle += sdata.move_angle;
								sdata.status = BT_STAT.ROTATE_STOP;
								sarray.Add(sdata);
							}
						}
						else {
							if ((sdata.move_angle * -1) > 4) {
								sdata.angle -= 4;
								sdata.move_angle += 4;
								sarray.Add(sdata);
							}
							else {
								sdata.angle += sdata.move_angle;
								sdata.status = BT_STAT.ROTATE_STOP;
								sarray.Add(sdata);
							}
							// C# % keeps the sign of a negative angle, so it is raised by one
							// circle before the modulo below.
							if (sdata.angle < 0) {
								sdata.angle += AerialStar.ROTATE_CIRCLE_ANGLE;
							}
						}
						// Angles index pos_array and rad_array, so they are kept from 0 up to but
						// not including ROTATE_CIRCLE_ANGLE.
						sdata.angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
						sdata.pos.X = AerialStar.bt.pos_array[sdata.angle].X - 16;
						sdata.pos.Y = AerialStar.bt.pos_array[sdata.angle].Y - 16;
						AerialStar.bt.star_array[i] = sdata;
					}
					else if (0 < sdata.count) {
						sdata.count--;
					}
				}
			}

			return sarray;
		}

		/// <summary>
		/// 創造状態のＢＴスターの角度を正しくソートする
		/// 配列内の最後の要素を優先に間が均等になるようにソートする
  		/// </summary>
		private void sortCreStar() {
			int count = AerialStar.bt.create_array.Count;

			// ソートは複数ないと無理
			if (count < 2) {
				return;
			}

			BT_INFO star = new BT_INFO();
			// Example with three stars and a circle of C units: the last keeps angle a, and the
			// entries at index 1 and 0 get a−C/3 and a−2C/3, raised by C while negative.
			int setAngle = AerialStar.ROTATE_CIRCLE_ANGLE / count;
			int calcAngle = ((BT_INFO)(AerialStar.bt.create_array[count - 1])).angle;

			// 次の配置場所が次の間
			for (int i = count - 2; 0 <= i; i--) {
				star = (BT_INFO)(AerialStar.bt.create_array[i]);
				star.angle = calcAngle - setAngle;
				while (star.angle < 0) {
					star.angle += AerialStar.ROTATE_CIRCLE_ANGLE;
				}
				calcAngle -= setAngle;
				AerialStar.bt.create_array[i] = star;
			}
		}

		/// <summary>
		/// 滞在中のBTスターの角度を正しくソートする
		/// </summary>
		private void sortStarArray() {
			int count = AerialStar.bt.star_array.Count;

			// ソートは複数ないと無理
			if (count < 2) {
				return;
			}

			// 滞在中になっているはずなので位置情報が綺麗なのを期待して、该当位置に移動する
			BT_INFO star = new BT_INFO();

			// 表示位置はオブジェクトの配列にあるので正しい配列順になるように並びかえる
			// バブルソート : 配列追加時に比較値をついかしていた場合は不要
			for (int i = 0; i < AerialStar.bt.star_array.Count - 1; i++) {
				for (int j = i + 1; j < AerialStar.bt.star_array.Count; j++) {
					if (((BT_INFO)(AerialStar.bt.star_array[i])).angle > ((BT_INFO)(AerialStar.bt.star_array[j])).angle) {
						star = (BT_INFO)(AerialStar.bt.star_array[i]);
						AerialStar.bt.star_array[i] = AerialStar.bt.star_array[j];
						AerialStar.bt.star_array[j] = star;
					}
				}
			}

			// 滞在中の配列のアニメーションように移動角度を計算する
			int setAngle = AerialStar.ROTATE_CIRCLE_ANGLE / count;
			// The last star is the anchor and does not move; each earlier star aims one setAngle
			// below the target of the star after it.
			int calcAngle = ((BT_INFO)(AerialStar.bt.star_array[count-1])).angle;

			for (int i = count-2; 0 <= i; i--) {
				star = (BT_INFO)(AerialStar.bt.star_array[i]);
				// Because % keeps the sign, move_angle can be negative, which takes the backward
				// branch in updateNormalStar.
				star.move_angle = calcAngle - setAngle - star.angle;
				star.move_angle %= AerialStar.ROTATE_CIRCLE_ANGLE;
				// A star already on its target keeps its status and count.
				if (star.move_angle != 0) {
					star.status = BT_STAT.ROTATE_ANGLE;
					star.count = 4;
				}
				calcAngle -= setAngle;
				AerialStar.bt.star_array[i] = star;
			}
		}

		/// <summary>
		/// 滞在場所の位置を作成している位置から最も近い場所を取得する
		/// </summary>
		private int calcNearSource() {
			int count = AerialStar.bt.star_array.Count + AerialStar.bt.create_array.Count;
			// Example: with 3 stars sitting or creating, 360 − 360/4 = 270, and ×4 gives 1080,
			// which the first sitting star's angle then offsets. With no stars it is 0.
			int neAngle = 360 - 360 / (count + 1);

			neAngle *= 4; // ポジションで4の倍数にしている。
			if (0 < AerialStar.bt.star_array.Count) {
				neAngle += ((BT_INFO)AerialStar.bt.star_array[0]).angle;
			}
			neAngle %= AerialStar.ROTATE_CIRCLE_ANGLE;

			while (neAngle < 0) {
				neAngle += AerialStar.ROTATE_CIRCLE_ANGLE;
			}
			return neAngle;
		}

		/// <summary>
		/// 半径と角度から座標を求める
		/// </summary>
		private Point calcMovingPos(double radius, int angle) {
			Point pos = new Point(0, 0);
			// The sin term gives X and the minus cos term gives Y, so angle index 0 points
			// straight up from the centre if rad_array[0] is 0; both are shifted by 16.
			pos.X = System.Math.Sin(AerialStar.rad_array[angle]) * radius + AerialStar.ctrl.center.X - 16;
			pos.Y = AerialStar.ctrl.center.Y - System.Math.Cos(AerialStar.rad_array[angle]) * radius - 16;

			return pos;
		}

		/// <summary>
		/// fromからtoの距離を返す
		/// </summary>
		private double calcLength(Point from, Point to) {
			// 距離＝SQRT((Ya-Yb)^2 + (Xa-Xb)^2)
			double addY = System.Math.Pow(System.Math.Abs(from.Y - to.Y), 2.0f);
			double addX = System.Math.Pow(System.Math.Abs(from.X - to.X), 2.0f);
			// Example: from (0,0) to (3,4) gives sqrt(16 + 9) = 5.
			double length = System.Math.Sqrt(addY+addX);
			return length;
		}

		/// <summary>
		/// マウスオーバー状態にあるStarを検索する
		/// 検索対象は滞在中にのみ可能
		/// 見つからない場合nullを返す。
		/// </summary>
		/// <returns>滞在中のBtStarオブジェクト。存在しない場合null</returns>
		public Button searchMouseOverObj() {
			Button obj = null;
			// Only sitting stars are searched, and the first star under the mouse in list order
			// wins.
			for (int i = 0; i < AerialStar.bt.star_array.Count; i++) {
				if (((BT_INFO)AerialStar.bt.star_array[i]).obj.IsMouseOver) {
					obj = ((BT_INFO)AerialStar.bt.star_array[i]).obj;
					break;
				}
			}
			return obj;
		}

		/// <summary>
		/// デバイスコードからBTアイコンチェンジの対応
		/// </summary>
		private string CnvDevIcon(Int32 iconID) {

			string icon;
			// The string becomes the main button's Content; joystick and gamepad share "HID", and
			// any value not listed gives "Other".
			switch ((ndsBtIcon)iconID) {
			case ndsBtIcon.B_MOUSE:
				icon = "Mouse";
				break;
			case ndsBtIcon.B_MOBILE:
				icon = "MobilePhone";
				break;
			case ndsBtIcon.B_WAP:
				icon = "PC";
				break;
			case ndsBtIcon.B_PC:
				icon = "NotePC";
				break;
			case ndsBtIcon.B_PDA:
				icon = "PDA";
				break;
			case ndsBtIcon.B_PRINT:
				icon = "Printer";
				break;
			case ndsBtIcon.B_PHONE:
				icon = "Phone";
				break;
			case ndsBtIcon.B_CAMERA:
				icon = "Camera";
				break;
			case ndsBtIcon.B_BIP:
				icon = "BIP";
				break;
			case ndsBtIcon.B_VIDEO:
				icon = "VideoCamera";
				break;
			case ndsBtIcon.B_BEAM:
				icon = "Projector";
				break;
			case ndsBtIcon.B_SCAN:
				icon = "Scanner";
				break;
			case ndsBtIcon.B_HID:
				icon = "HID";
				break;
			case ndsBtIcon.B_AUDIO:
				icon = "Headphone";
				break;
			case ndsBtIcon.B_HDD:
				icon = "HDD";
				break;
			case ndsBtIcon.B_AV:
				icon = "AV";
				break;
			case ndsBtIcon.B_HID_JOYSTICK:
			case ndsBtIcon.B_HID_GAMEPAD:
				icon = "HID";
				break;
			case ndsBtIcon.B_HEADFONE:
				icon = "Headset";
				break;
			case ndsBtIcon.B_HID_KEYBOARD:
				icon = "Keyboard";
				break;
			default:
				icon = "Other";
				break;
			}
			return icon;
		}
		#endregion

		#region private method
		/// <summary>
		/// 創造配列から一致するObjectを探して削除する
		/// </summary>
		private void removeCreateArray(BT_INFO star) {
			for (int i = 0; i < AerialStar.bt.create_array.Count; i++) {
				// Matches by Button reference and removes only the first match.
				if (((BT_INFO)(AerialStar.bt.create_array[i])).obj == star.obj) {
					AerialStar.bt.create_array.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// 滞在配列から一致するObjectを探して削除する
		/// </summary>
		private void removeStarArray(BT_INFO star) {
			for (int i = 0; i < AerialStar.bt.star_array.Count; i++) {
				if (((BT_INFO)(AerialStar.bt.star_array[i])).obj == star.obj) {
					AerialStar.bt.star_array.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// 削除配列から一致するObjectを探して削除する
		/// </summary>
		private void removeRemoveArray(BT_INFO star) {
			for (int i = 0; i < AerialStar.bt.remove_array.Count; i++) {
				if (((BT_INFO)(AerialStar.bt.remove_array[i])).obj == star.obj) {
					AerialStar.bt.remove_array.RemoveAt(i);
					break;
				}
			}
		}
		#endregion
	}
}
