/*
 * Turns a tree of code-flow panels and blocks into connector paths and draws them. Builder walks
 * the panels from the highest level down and records each connector in _Items as a
 * CodeFlow_BridgeInfo, which is a chain of named anchors such as a block's bottom or a panel's
 * exit. Paint later resolves every anchor to a screen point through LinkPoint, which looks up the
 * panel or block by ID in the lists Builder stored. It squares off "line" anchors into right-angle
 * elbows and draws each chain as a CodeFlow_Link. Once all paths are drawn, it adds hop marks
 * where a path with nonzero ZOrder crosses one whose ZOrder is zero or less, so Builder has to run
 * before any Paint that has connectors to draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAREREN
{
	////////////////////////////////////////////////////////////////////////
	public class CodeFlow_Bridges
	{
		/// <summary>
		/// Connectors recorded by Builder; it only appends, so each Builder call adds its bridges
		/// to those of earlier calls.
		/// </summary>
		private List<CodeFlow_BridgeInfo> _Items;
		/// <summary>
		/// Drawing origin handed to Paint; LinkPoint adds it to every resolved anchor, which is why
		/// Paint assigns it before resolving any bridge.
		/// </summary>
		private Point _Location;

		/// <summary>
		/// Lookup lists for FindBlock and FindPanel, held by reference from the last Builder call.
		/// </summary>
		private List<CodeFlow_Block>	_Blocks;
		private int		_MaxLevel;
		private List<CodeFlow_Panel> _Panels;

		////////////////////////////////////////////////
		/// <summary>
		/// 생성자
		/// </summary>
		public CodeFlow_Bridges()
		{
			_Items = new List<CodeFlow_BridgeInfo>();

			_Location	= new Point(0, 0);

		} // 생성자
		////////////////////////////////////////////////
		private void Add(CodeFlow_BridgeInfo cb)
		{
			_Items.Add(cb);

		} // Add
		////////////////////////////////////////////////
		private CodeFlow_Panel _Panel_LoopRoot(CodeFlow_Panel start)
		{
			// Walks up from start itself through Parent links and returns the first panel whose
			// block is a LOOP, or null; a FOREACH ancestor does not stop the walk.
			for(CodeFlow_Panel p = start; p != null; p = p.Parent)
			{
				if (p.Block != null)
				{
					if (p.Block.Style == Codeflow_BlockStyle.LOOP)
					{
						return p;
					}
				} // if ..
			} // for p
			return null;
		} // _Panel_LoopRoot
		////////////////////////////////////////////////
		private CodeFlow_Panel _Panel_LoopChild(CodeFlow_Panel start)
		{
			for(CodeFlow_Panel p = start; p != null; p = p.Parent)
			{
				if (p.Parent != null && p.Parent.Block != null)
				{
					if (p.Parent.Block.Style == Codeflow_BlockStyle.LOOP)
					{
						return p;
					}
				} // if ..
				if (p.Block != null)
				{
					if (p.Block.Style == Codeflow_BlockStyle.LOOP)
					{
						return p.Son;
					} // if ..
				} // if ..
			}  // for p
			return null;
		} // _Panel_LoopChild
		////////////////////////////////////////////////
		public void Builder(int MaxLevel, List<CodeFlow_Panel> panels, List<CodeFlow_Block> blocks)
		{
			_MaxLevel	= MaxLevel;
			_Panels		= panels;
			_Blocks		= blocks;
			// Levels run from MaxLevel down to -1 and each level rescans the whole panel list, so
			// a panel is handled once if its Level is in that range and gets no connectors
			// otherwise. Because higher levels go first, a DoorOfDown flag cleared by a
			// higher-level panel is already cleared when a lower-level panel reads it below.
			for(int level = MaxLevel; level >= -1 ; level--)
			{
				foreach(CodeFlow_Panel panel in _Panels)
				{
					if (panel.Level == level )
					{
						//////////////////
						if (panel.Block != null)
						{
							//////////
							if (panel.Childs.Count > 0 && panel.Son != null && panel.Son.Block != null)
							{
								// Links a parent block down to the block of its Son panel.
								CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
								Link1.Add(panel.Block.ID, "block.bottom");
								Link1.Add(panel.Son.Block.ID, "block.top");
								Add(Link1);
								
							}
							//////////////////
							if (panel.Block.Style == Codeflow_BlockStyle.LOOP ||
								panel.Block.Style == Codeflow_BlockStyle.FOREACH)
							{
								// Loop exit path: out of the loop block's left side, along the
								// panel's left line and down to the panel's exit.
								CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
								Link1.Add(panel.Block.ID, "block.left");
								Link1.Add(panel.ID, "line.left");
								Link1.Add(panel.ID, "exit.bottom");
								Add(Link1);

								if (panel.ChildCount > 0)
								{
									for (int i = 0; i < panel.ChildCount; i++)
									{
										// Each child with no panel below it ends a run of the loop
										// body, so its exit is routed down, around the right side
										// and back up into the loop block's right side.
										if (panel.Childs[i].NearBottom == null)
										{
											CodeFlow_BridgeInfo Link2 = new CodeFlow_BridgeInfo();
											Link2.Add(panel.Childs[i].ID, "exit.bottom");
											Link2.Add(panel.ID, "line.bottom");
											Link2.Add(panel.ID, "loopright.bottom");
											Link2.Add(panel.ID, "loopright.top");
											Link2.Add(panel.Block.ID, "block.right");
											Add(Link2);
										}
									} // for i
								} // if hasNode
							} // if LOOP
						//////////////////
							if (panel.Block.Style == Codeflow_BlockStyle.ELSE )
							{
								// Both anchors lie on the same block, so Paint draws this path
								// without an arrowhead.
								CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
								Link.Add(panel.Block.ID, "block.left");
								Link.Add(panel.Block.ID, "block.bottom");
								Add(Link);

							} // if

						//////////////////
							if (panel.Block.Style == Codeflow_BlockStyle.CATCH )
							{
								// Entry from the panel's left edge into the block; when a panel
								// sits to the right, the block's right side is also run out along
								// this panel's right line.
								CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
								Link.Add(panel.ID, "enter.left");
								Link.Add(panel.Block.ID, "block.left");
								Add(Link);
								if (panel.NearRight != null)
								{
									CodeFlow_BridgeInfo Link2 = new CodeFlow_BridgeInfo();
									Link2.Add(panel.Block.ID, "block.right");
									Link2.Add(panel.ID, "line.right");
									Add(Link2);
								} // if
							} // if
						//////////////////
							if (panel.Block.Style == Codeflow_BlockStyle.FINALLY )
							{
								// 파이널리 이전의 화살표는
								// Catch를 경유해서 넘어오지 않는다.
								// 그것 방지 차원에서......
								CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
								Link.Add(panel.ID, "enter.left");
								Link.Add(panel.Block.ID, "block.left");
								Add(Link);
							} // if
						//////////////////
							if (panel.Block.Style == Codeflow_BlockStyle.CASE )
							{
								// A CASE gets the entry link only with a left neighbour and the
								// outgoing line only with a right neighbour.
								if (panel.NearLeft != null)
								{
									CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
									Link.Add(panel.ID, "enter.left");
									Link.Add(panel.Block.ID, "block.left");
									Add(Link);
								} // if
								if (panel.NearRight != null)
								{
									CodeFlow_BridgeInfo Link2 = new CodeFlow_BridgeInfo();
									Link2.Add(panel.Block.ID, "block.right");
									Link2.Add(panel.ID, "line.right");
									Add(Link2);
								}
							} // if
						//////////////////
							if (panel.Block.Style == Codeflow_BlockStyle.DEFAULT )
							{
								CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
								Link.Add(panel.ID, "enter.left");
								Link.Add(panel.Block.ID, "block.left");
								Add(Link);
							} // if

						} // if
						
						//////////////////
						if (panel.ChildCount > 0)
						{
							for (int i = 0; i < panel.ChildCount; i++)
							{
								// Only children whose X is 0 are processed here; any other child
								// is reached only if it lies on such a child's NearRight chain.
								if (panel.Childs[i].X == 0)
								{
									if (panel.Childs[i].NearRight != null)
									{
										CodeFlow_Panel current = panel.Childs[i];
										// Walks the row rightwards, linking each block's right
										// side to the next panel; current trails item by one step
										// so each link joins neighbours. ELSE, CATCH, FINALLY,
										// DEFAULT and block-less panels are entered at their
										// panel's enter.left, all others at their block's left
										// side.
										for(CodeFlow_Panel item = panel.Childs[i].NearRight; item != null; item = item.NearRight)
										{
											// Block이 없는 경우 
											// else - catch - finally - default
											// 이런 경우는 자신의 Panel의 enter.left를 사용 해야 한다.
											if (item.Block != null &&
												(item.Block.Style == Codeflow_BlockStyle.ELSE ||
												item.Block.Style == Codeflow_BlockStyle.CATCH ||
												item.Block.Style == Codeflow_BlockStyle.FINALLY ||
												item.Block.Style == Codeflow_BlockStyle.DEFAULT ))
											{
												CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
												Link1.Add(current.Block.ID, "block.right");
												Link1.Add(item.ID, "enter.left");
												Add(Link1);
											}
											else if (item.Block != null)
											{
												CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
												Link1.Add(current.Block.ID, "block.right");
												Link1.Add(item.Block.ID, "block.left");
												Add(Link1);
											}
											else
											{
												CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
												Link1.Add(current.Block.ID, "block.right");
												Link1.Add(item.ID, "enter.left");
												Add(Link1);
											}
											
											// A neighbour whose DoorOfDown is still true falls
											// through, so its exit is joined to the row's first
											// exit; under LOOP or FOREACH panels this merge is not
											// made.
											if (item.DoorOfDown == true &&
												panel.Block.Style != Codeflow_BlockStyle.LOOP &&
												panel.Block.Style != Codeflow_BlockStyle.FOREACH )
											{
												CodeFlow_BridgeInfo Link2 = new CodeFlow_BridgeInfo();
												Link2.Add(item.ID, "exit.bottom");
												Link2.Add(panel.Childs[i].ID, "exit.bottom");
												Add(Link2);
											}
											current = item;

										} // for
									}
									else if (panel.Childs[i].Block.Style == Codeflow_BlockStyle.IF)
									{
										bool Jump = false;
										if (Jump == false)
										{
											// An IF with no right neighbour gets a bypass from its
											// block's right side down the panel's right2 line to
											// its exit.
											CodeFlow_BridgeInfo Link3 = new CodeFlow_BridgeInfo();
											Link3.Add(panel.Childs[i].Block.ID, "block.right");
											Link3.Add(panel.Childs[i].ID, "line.right2");
											Link3.Add(panel.Childs[i].ID, "exit.bottom");
											Add(Link3);
										} // if
									} // if
									// Joins a child's exit to the top of the block in the panel
									// below it.
									if (panel.Childs[i].NearBottom != null)
									{
										CodeFlow_BridgeInfo ExitBottom = new CodeFlow_BridgeInfo();
										ExitBottom.Add(panel.Childs[i].ID, "exit.bottom");
										ExitBottom.Add(panel.Childs[i].NearBottom.Block.ID, "block.top");
										Add(ExitBottom);
									}
								} // if
							} // for
						}
						else
						{
							if (panel.Block != null)
							{
								// Leaf panels fall through from block bottom to panel exit unless
								// the block is LOOP, BREAK, CONTINUE, RETURN or STOP; those clear
								// DoorOfDown instead, so no parent row merges their exit.
								bool ret = true;
								if (panel.Block.Style == Codeflow_BlockStyle.LOOP )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Block.Style == Codeflow_BlockStyle.BREAK )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Block.Style == Codeflow_BlockStyle.CONTINUE )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Block.Style == Codeflow_BlockStyle.RETURN )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Block.Style == Codeflow_BlockStyle.STOP )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (ret == true)
								{
									CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
									Link.Add(panel.Block.ID, "block.bottom");
									Link.Add(panel.ID, "exit.bottom");
									Add(Link);
								}
							} // if

							if (panel.Block != null)
							{
								if (panel.Block.Style == Codeflow_BlockStyle.BREAK )
								{
									CodeFlow_Panel Parent = _Panel_LoopRoot(panel);
									CodeFlow_Panel Child = _Panel_LoopChild(panel);
									// BREAK needs both the enclosing LOOP panel and the child
									// under it; without a LOOP ancestor no link is made.
									if (Parent != null && Child != null)
									{
										// With no left neighbour the break runs straight to the
										// loop's left line; otherwise it goes along its own
										// panel's left line to the loop's exit, and ZOrder 1 makes
										// Paint mark where it crosses other paths.
										if (Child.NearLeft == null)
										{
											CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
											Link1.Add(panel.Block.ID, "block.left");
											Link1.Add(Parent.ID, "line.left");
											Add(Link1);
										}
										// LOOP ~ END 사이에 Node의 타입이 존재 한다.
										else
										{
											CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
											Link1.Add(panel.Block.ID, "block.left");
											Link1.Add(panel.ID, "line.left");
											Link1.Add(Parent.ID, "exit.bottom");
											Link1.ZOrder = 1;
											Add(Link1);
										}
									} // if
								} // if BREAK
								if (panel.Block.Style == Codeflow_BlockStyle.CONTINUE )
								{
									CodeFlow_Panel Child = _Panel_LoopChild(panel);
									if (Child != null)
									{
										// With no right neighbour the continue runs straight to
										// the loop panel's right line; otherwise it goes via the
										// loop's continue anchors into the loop block's right
										// side. ZOrder 1 gets crossing marks either way.
										if (Child.NearRight == null)
										{
											CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
											Link1.Add(panel.Block.ID, "block.right");
											Link1.Add(Child.Parent.ID, "line.right");
											Link1.ZOrder = 1;
											Add(Link1);
										} // if 
										else
										{
											CodeFlow_BridgeInfo Link1 = new CodeFlow_BridgeInfo();
											Link1.Add(panel.Block.ID, "block.right");
											Link1.Add(panel.ID, "line.right");
											Link1.Add(Child.Parent.ID, "continue.bottom");
											Link1.Add(Child.Parent.ID, "continue.right");
											Link1.Add(Child.Parent.Block.ID, "block.right");
											Link1.ZOrder = 1;
											Add(Link1);
										} 
									} // if
								} // if CONTINUE
							} // if
						} // if ..

						//////////////////
						if (panel.Tail != null && panel.Block != null)
						{
							// A Tail's exit is joined to the panel's exit unless the panel is a
							// LOOP or the tail block is BREAK, CONTINUE, RETURN or STOP, in which
							// case the panel's DoorOfDown is cleared instead.
							bool ret = true;
							if (panel.Block.Style == Codeflow_BlockStyle.LOOP )
							{
								ret = false;
								panel.DoorOfDown = false;
							} // if
							if (panel.Tail.Block != null )
							{
								if (panel.Tail.Block.Style == Codeflow_BlockStyle.BREAK )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Tail.Block.Style == Codeflow_BlockStyle.CONTINUE )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Tail.Block.Style == Codeflow_BlockStyle.RETURN )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if
								if (panel.Tail.Block.Style == Codeflow_BlockStyle.STOP )
								{
									ret = false;
									panel.DoorOfDown = false;
								} // if

							} // if
							if (ret == true)
							{
								CodeFlow_BridgeInfo Link = new CodeFlow_BridgeInfo();
								Link.Add(panel.Tail.ID, "exit.bottom");
								Link.Add(panel.ID, "exit.bottom");
								Add(Link);
							}
						} // if
						////////////////

					} // if
				} // foreach
			} // for 
		} // Builder
		////////////////////////////////////////////////
		private CodeFlow_Block FindBlock(string id)
		{
			// Linear search that returns the first block whose ID equals the ID as read back from
			// a temporary block, or null; it needs _Blocks from Builder.
			CodeFlow_Block tmp = new CodeFlow_Block();
			tmp.ID = id;
			foreach (CodeFlow_Block item in _Blocks)
			{
				if (item.ID == tmp.ID)
				{
					return item;
				} // if
			} // foreach
			return null;
		} // FindBlock
		////////////////////////////////////////////////
		private CodeFlow_Panel FindPanel(string id)
		{
			CodeFlow_Panel tmp = new CodeFlow_Panel();
			tmp.ID = id;
			foreach (CodeFlow_Panel item in _Panels)
			{
				if (item.ID == tmp.ID)
				{
					return item;
				} // if
			} // foreach
			return null;
		} // FindPanel
		////////////////////////////////////////////////
		private PointF LinkPoint(string id, string pos, string dir)
		{
			// Resolves one anchor to absolute coordinates. An ID starting with PANEL or BLOCK in
			// any case is looked up upper-cased, and the point is the object's Absolute origin
			// plus its X and Y plus an offset chosen by pos and dir. Any other ID, or an object
			// not found, yields (0, 0).
			PointF tmp = new PointF(0, 0);
			PointF origin;
			if (id.ToUpper().StartsWith("PANEL"))
			{
				CodeFlow_Panel paneltmp = FindPanel(id.ToUpper());
				if (paneltmp != null)
				{
					origin = paneltmp.Absolute(_Location.X, _Location.Y);
					origin.X += paneltmp.X;
					origin.Y += paneltmp.Y;
					// Ordinary panel anchors use the panel's named hotpoint; a line anchor takes
					// one of the panel's loop corners, and an unknown dir adds no offset.
					if (pos != "line")
					{
						PointF a = paneltmp.HotpointAt(pos + "." + dir);
						origin.X += a.X;
						origin.Y += a.Y;

						tmp.X = origin.X;
						tmp.Y = origin.Y;
					}
					else
					{
						switch (dir)
						{
							case "left":
								origin.X += paneltmp.LoopLeftTop.X;
								origin.Y += paneltmp.LoopLeftTop.Y;
								break;
							case "right":
								origin.X += paneltmp.LoopRightTop.X;
								origin.Y += paneltmp.LoopRightTop.Y;
								break;
							case "right2":
								origin.X += paneltmp.ContinueRight.X;
								origin.Y += paneltmp.ContinueRight.Y;
								break;
							case "bottom":
								origin.X += paneltmp.LoopRightBottom.X;
								origin.Y += paneltmp.LoopRightBottom.Y;
								break;
						}
						tmp.X = origin.X;
						tmp.Y = origin.Y;
					}
				} // if
			} // if
			if (id.ToUpper().StartsWith("BLOCK"))
			{
				CodeFlow_Block blocktmp = FindBlock(id.ToUpper());
				if (blocktmp != null)
				{
					origin = blocktmp.Absolute(_Location.X, _Location.Y);
					origin.X += blocktmp.X;
					origin.Y += blocktmp.Y;
					// An unrecognised dir leaves the point at the block's own origin.
					switch (dir)
					{
						case "top":
							origin.X += blocktmp.Top.X;
							origin.Y += blocktmp.Top.Y;
							break;
						case "left":
							origin.X += blocktmp.Left.X;
							origin.Y += blocktmp.Left.Y;
							break;
						case "right":
							origin.X += blocktmp.Right.X;
							origin.Y += blocktmp.Right.Y;
							break;
						case "bottom":
							origin.X += blocktmp.Bottom.X;
							origin.Y += blocktmp.Bottom.Y;
							break;
					}
					tmp.X = origin.X;
					tmp.Y = origin.Y;
				} // if
			} // if
			return tmp;
		} // LinkPoint
		////////////////////////////////////////////////
		public void Paint(Graphics g, int x, int y)
		{
			_Location.X = x;
			_Location.Y = y;

			List<CodeFlow_Link> realLinks = new List<CodeFlow_Link>();

			// Each bridge becomes one polyline. A "line" entry fills two slots: its own point,
			// forced onto the previous point's Y for left, right and right2 or X for bottom, then
			// an elbow copying its X (or Y) whose other coordinate comes from the next regular
			// entry. E.g. prev (100,40), line.left at X 20, next (120,200) gives
			// (100,40),(20,40),(20,200),(120,200). The elbow write is skipped when the line entry
			// is last, and the index-1 reads rely on Builder never putting a line entry first.
			for (int i = 0; i < _Items.Count ; i++)
			{
				CodeFlow_BridgeInfo bridge = _Items[i];
				PointF [] arrPoints = new PointF[bridge.PointCount];
				
				int index = 0;						// allpoint index
				int lineIdx = -1;					// line index
				for (int Xi = 0; Xi < bridge.Count; Xi++)
				{
					arrPoints[index] = LinkPoint(bridge[Xi].ID, bridge[Xi].Position, bridge[Xi].Direction);
					if (bridge[Xi].PositionStyle == "line")
					{
						// line.~~~~~~ 는 지정된 패널에 확장하는 종속성을 갖기 때문에 
						// 수정되어야 한다. 실제 위치벡터가 아니다.~
						if (bridge[Xi].Direction == "left")
						{
							// setPointBefore.Y = setPoint.Y
							arrPoints[index].Y = arrPoints[index-1].Y;
							if (index < bridge.PointCount-1) // 마지막에는 3번째 count를 사용하지 않는다.
							{
								arrPoints[index+1].X = arrPoints[index].X;
							}
						} // if
						if ( bridge[Xi].Direction == "right" ||
							bridge[Xi].Direction == "right2" )
						{
							// setPointBefore.Y = setPoint.Y
							arrPoints[index].Y = arrPoints[index-1].Y;
							if (index < bridge.PointCount-1) // 마지막에는 3번째 count를 사용하지 않는다.
							{ 
								arrPoints[index+1].X = arrPoints[index].X;
							}
						} // if
						if (bridge[Xi].Direction == "bottom")
						{
							// setPointBefore.X = setPoint.X
							arrPoints[index].X = arrPoints[index-1].X;
							if (index < bridge.PointCount-1) // 마지막에는 3번째 count를 사용하지 않는다.
							{ 
								arrPoints[index+1].Y = arrPoints[index].Y;
							}
						} // if
							
						lineIdx = Xi;
						index++;
					}
					else
					{
						if (lineIdx >= 0)
						{
							if (bridge[lineIdx].Direction == "left")
							{
								arrPoints[index-1].Y = arrPoints[index].Y;
							} // if
							if (bridge[lineIdx].Direction == "right" ||
								bridge[lineIdx].Direction == "right2")
							{
								arrPoints[index-1].Y = arrPoints[index].Y;
							} // if 
							if (bridge[lineIdx].Direction == "bottom")
							{
								arrPoints[index-1].X = arrPoints[index].X;
							} // if
						} // if .. line
						lineIdx = -1;
					}
					index++;
				} // Xi

				CodeFlow_Link a = new CodeFlow_Link();
				a.Arrow	= false;
				// The arrowhead is drawn only when the path ends on an ID starting with BLOCK, and
				// never when start and end share an ID, as in the ELSE link from a block's left to
				// its bottom.
				if (bridge.To.ID.StartsWith("BLOCK"))
				{
					a.Arrow	= true;
				}
				if (bridge.To.ID == _Items[i].From.ID)
				{
					a.Arrow	= false;
				}
				a.Add(arrPoints);
				a.ZOrder	= bridge.ZOrder;

				a.ColorName(bridge.ColorName);

				a.Draw(g);
				realLinks.Add(a);
			} // for i

			int fromX = 0;
			int toX = 0;
			int fromY = 0;
			int toY = 0;

			// Crossing marks come after every path is drawn, so they sit on top. Each segment of a
			// link with nonzero ZOrder is tested against each segment of every other link whose
			// ZOrder is zero or less, so links with positive ZOrder never mark one another.
			for (int i = 0; i < realLinks.Count; i++ )
			{
				CodeFlow_Link first = realLinks[i];
				if (first.ZOrder != 0)
				{
					for (int j = 0; j < first.Count-1; j++)
					{
						CodeFlow_LinkInfo firstLinkA = first[j];
						CodeFlow_LinkInfo firstLinkB = first[j+1];

						for ( int k = 0; k < realLinks.Count; k++ )
						{
							if (i != k)
							{
								CodeFlow_Link next = realLinks[k];
								if (next.ZOrder <= 0)
								{
									for (int a = 0; a < next.Count-1; a++)
									{
										CodeFlow_LinkInfo nextLinkA = next[a];
										CodeFlow_LinkInfo nextLinkB = next[a+1];

										fromX = nextLinkA.X < nextLinkB.X ? nextLinkA.X : nextLinkB.X;
										toX   = nextLinkA.X > nextLinkB.X ? nextLinkA.X : nextLinkB.X;

										// The eight extent tests skip any pair whose spans fail to
										// overlap by more than a pixel, checking each segment
										// against the other's range on both axes. E.g. first
										// vertical at X 50 over Y 0..100 and next horizontal at Y
										// 30 over X 10..90 pass them all.
										if (firstLinkA.X < fromX +1 && firstLinkB.X < fromX +1)
										{
											continue;
										} // if
										if (firstLinkA.X > toX-1  && firstLinkB.X > toX-1)
										{
											continue;
										} // if

										fromX = firstLinkA.X < firstLinkB.X ? firstLinkA.X : firstLinkB.X;
										toX   = firstLinkA.X > firstLinkB.X ? firstLinkA.X : firstLinkB.X;

										if (nextLinkA.X < fromX+1 && nextLinkB.X < fromX +1)
										{
											continue;
										} // if
										if (nextLinkA.X > toX-1 && nextLinkB.X > toX-1)
										{
											continue;
										} // if


										fromY = nextLinkA.Y < nextLinkB.Y ? nextLinkA.Y : nextLinkB.Y;
										toY   = nextLinkA.Y > nextLinkB.Y ? nextLinkA.Y : nextLinkB.Y;

										if (firstLinkA.Y < fromY+1 && firstLinkB.Y < fromY+1)
										{
											continue;
										} // if

										if (firstLinkA.Y > toY-1 && firstLinkB.Y > toY-1)
										{
											continue;
										} // if

										fromY = firstLinkA.Y < firstLinkB.Y ? firstLinkA.Y : firstLinkB.Y;
										toY   = firstLinkA.Y > firstLinkB.Y ? firstLinkA.Y : firstLinkB.Y;

										if (nextLinkA.Y < fromY +1 && nextLinkB.Y < fromY+1)
										{
											continue;
										}
										if (nextLinkA.Y > toY-1 && nextLinkB.Y > toY-1)
										{
											continue;
										}

										// The crossing takes its X from whichever segment is
										// vertical and its Y from the other; in the example above
										// it is (50,30).
										int realX = 0;
										int realY = 0;
										if (firstLinkA.X == firstLinkB.X)
										{
											realX = firstLinkA.X;
											realY = nextLinkA.Y;
										}
										else
										{
											realX = nextLinkA.X;
											realY = firstLinkA.Y;
										}

										// The brush and pens of the mark are released after it.
										using (SolidBrush white = new SolidBrush(Color.White))
										using (Pen halo = new Pen(Color.White, 2), hop = new Pen(first.ArrowColor, first.LineWidth))
										if (firstLinkA.X == firstLinkB.X)
										{
											// A white disc clears the crossed line, then a white
											// halo and a half-circle in the crossing link's colour
											// with a short stub form the hop; the arc angles
											// depend on whether the crossing segment is vertical
											// or horizontal.
											g.FillEllipse(white, new Rectangle(realX-5, realY-5, 10, 10));
											g.DrawArc( halo, new Rectangle(realX-6, realY-6, 12, 12), -60, 120);
											g.DrawArc( hop, new Rectangle(realX-5, realY-5, 10, 10), -90, 180);
											g.DrawLine(hop, new PointF(realX-5, realY), new PointF(realX, realY));

										}
										else
										{
											g.FillEllipse(white, new Rectangle(realX-5, realY-5, 10, 10));
											g.DrawArc( halo, new Rectangle(realX-6, realY-6, 12, 12), -120, 120);
											g.DrawArc( hop, new Rectangle(realX-5, realY-5, 10, 10), -190, 180);
											g.DrawLine(hop, new PointF(realX, realY+5), new PointF(realX, realY));
										}
									} // for a
								} // if ..
							} // if
						} // for k
					} // for j
				}
			} // for i
		} // Paint
		////////////////////////////////////////////////

////////////////////////////////////////////////////////////////////////
	}

}
