/*
 * Lays out and paints a flow diagram from a tree of block nodes, and reports which drawn rectangle
 * lies under a point. PanelsBuilding must run first. It turns the tree into nested panels from the
 * deepest level up and hangs level 0 under a root panel. It then arranges and positions them inner
 * first, builds the bridges and returns the bounds. Paint then draws panels and bridges and
 * records each panel's and block's rectangle, and FindByMouse searches those rectangles.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DRAREREN
{
	public class CodeFlow_Diagram
	{
		private CodeFlow_Bridges			_Bridges;
		/// <summary>
		/// Filled only by PanelsBuilding: the root panel first, then node panels, deepest level
		/// first.
		/// </summary>
		private List<CodeFlow_Panel>		_Panels;
		/// <summary>
		/// _Blocks and _AllNodes are set only in PanelsBuilding, so FindBlock needs that call to
		/// have run.
		/// </summary>
		private List<CodeFlow_Block>	_Blocks;
		private List<TreeNode>				_AllNodes;
		/// <summary>
		/// Hit rectangles from the last Paint call, in drawing order, relative to the x and y
		/// passed there.
		/// </summary>
		private List<CodeFlow_Entity>		_Entity;
		/// <summary>
		/// Highest Level among the blocks; the build, arrange and position loops count down from
		/// it.
		/// </summary>
		private int MaxLevel;

		public CodeFlow_Diagram()
		{
			_Bridges = new CodeFlow_Bridges();
			_Panels = new List<CodeFlow_Panel>();
			_Entity = new List<CodeFlow_Entity>();
		}
		/// <summary>
		/// Linear scan for the first block whose ID equals id, or null when none does; the new
		/// block only carries the id for the comparison.
		/// </summary>
		private CodeFlow_Block FindBlock(string id)
		{
			CodeFlow_Block entity = new CodeFlow_Block();
			entity.ID = id ;
			IEnumerator ie = _Blocks.GetEnumerator();
			while(ie.MoveNext())
			{
				CodeFlow_Block e = (CodeFlow_Block)ie.Current;
				if(e.ID == entity.ID)
				{
					return e;
				}
			}
			return null;
		}
		/// <summary>
		/// Same scan over _Panels; null when no panel has that ID.
		/// </summary>
		private CodeFlow_Panel FindPanel(string id)
		{
			CodeFlow_Panel entity = new CodeFlow_Panel();
			entity.ID = id ;
			IEnumerator ie = _Panels.GetEnumerator();
			while(ie.MoveNext())
			{
				CodeFlow_Panel e = (CodeFlow_Panel)ie.Current;
				if(e.ID == entity.ID)
				{
					return e;
				}
			}
			return null;
		}
		/// <summary>
		/// Strips every '#' from a node whose text starts with one; PanelsBuilding uses this to
		/// mark a node as handled.
		/// </summary>
		private void NodeRemark(TreeNode node)
		{
			if(node.Text.StartsWith("#"))
			{
				node.Text = node.Text.Replace("#","");
			}
		}
		/// <summary>
		/// Returns false for text starting with '#', so in PanelsBuilding the test
		/// NodeIsRemarked(n) == false selects nodes still carrying their '#'.
		/// </summary>
		private bool NodeIsRemarked(TreeNode node)
		{
			if(node.Text.StartsWith("#"))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Depth first, each parent before its children, so _AllNodes keeps tree order within every
		/// level.
		/// </summary>
		private void NodesList(TreeNodeCollection node)
		{
			foreach (TreeNode n in node)
			{
				_AllNodes.Add(n);
				NodesList(n.Nodes);
			}
		}
		public Rectangle PanelsBuilding(TreeView vt,List<CodeFlow_Block> blocks)
		{
			_Blocks = blocks;
			// block index searching..
			MaxLevel = 0;
			IEnumerator ie = _Blocks.GetEnumerator();
			while(ie.MoveNext())
			{
				CodeFlow_Block block = (CodeFlow_Block)ie.Current;
				if(block.Level > MaxLevel)
				{
					MaxLevel = block.Level;
				}
			}
			// nodes sorting..
			_AllNodes = new List<TreeNode>();
			NodesList(vt.Nodes);
			// create the root panel..
			CodeFlow_Panel rootpanel = new CodeFlow_Panel();
			rootpanel.Level = -1;
			rootpanel.ID = "BLOCK ROOT 0001 9999";
			_Panels.Add(rootpanel);
			// each level
			for(int j = MaxLevel;j >= 0;j --)
			{
				IEnumerator ie2 = _AllNodes.GetEnumerator();
				while(ie2.MoveNext())
				{
					TreeNode n = (TreeNode)ie2.Current;
					if(n.Level == j && NodeIsRemarked(n) == false)
					{
						// create the node panel..
						CodeFlow_Panel p = new CodeFlow_Panel();
						CodeFlow_Block block = FindBlock(n.Text);
						p.AddBlock(block);
						p.Level = n.Level;
						p.ID = n.Text;
						NodeRemark(n);
						// add the child
						for(int c = 0;c < n.Nodes.Count; c++)
						{
							NodeRemark(n.Nodes[c]);
							p.AddPanel(FindPanel(n.Nodes[c].Text));
						}
						_Panels.Add(p);
						// if level 0 add to the root panel
						if(j == 0)
						{
							rootpanel.AddPanel(p);
						}
					}
				}
			}
			// building arrange..
			for(int j = MaxLevel;j >= -1;j --)
			{
				for(int i = 0;i < _Panels.Count; i++)
				{
					if(_Panels[i].Level == j)
					{
						_Panels[i].ChildArrange();
					}
				}
			}
			// building position..
			for(int j = MaxLevel;j >= -1;j --)
			{
				for(int i = 0;i < _Panels.Count; i++)
				{
					if(_Panels[i].Level == j)
					{
						_Panels[i].ChildPosition();
					}
				}
			}
			// bridges..
			_Bridges.Builder(MaxLevel,_Panels,_Blocks);
			// The bounds widen to the left by ten per LoopDepth of the first panel: with LoopDepth
			// 2 and Width 300 the result starts at X -20 and is 320 wide.
			Rectangle limit = new Rectangle(-_Panels[0].LoopDepth*10,0,_Panels[0].Width+(_Panels[0].LoopDepth*10),_Panels[0].Height);
			return limit;
		}
		public void Paint(Graphics g,int x,int y)
		{
			// Each Paint lists the rectangles anew, at this call's place.
			_Entity.Clear();
			for(int k = 0;k < _Panels.Count; k++)
			{
				// paint entities
				_Panels[k].Paint(g,x,y);
				// entities list up..
				PointF abs = _Panels[k].Absolute(x,y);
				// A panel's rectangle is its Absolute point plus its own X and Y, truncated to
				// int; a block's rectangle also adds the block's X and Y within the panel.
				CodeFlow_Entity ce1 = new CodeFlow_Entity();
				ce1.X = (int)(abs.X + _Panels[k].X);
				ce1.Y = (int)(abs.Y + _Panels[k].Y);
				ce1.Width = _Panels[k].Width;
				ce1.Height = _Panels[k].Height;
				ce1.Level = _Panels[k].Level;
				_Entity.Add(ce1);
				// The block follows its panel in the list, so at equal Level FindByMouse picks the
				// block.
				if(_Panels[k].Block != null)
				{
					CodeFlow_Entity ce2 = new CodeFlow_Entity();
					ce2.X = (int)(abs.X + _Panels[k].X + _Panels[k].Block.X);
					ce2.Y = (int)(abs.Y + _Panels[k].Y + _Panels[k].Block.Y);
					ce2.Width = _Panels[k].Block.Width;
					ce2.Height = _Panels[k].Block.Height;
					ce2.Level = _Panels[k].Block.Level;
					_Entity.Add(ce2);
				}
			}
			// bridges up..
			_Bridges.Paint(g,x,y);
		}
		// searching
		public Rectangle FindByMouse(int x,int y)
		{
			// Stays all zero when no recorded rectangle contains the point; edges count as inside.
			Rectangle result = new Rectangle(0,0,0,0);
			// Starts below the root's -1 so any hit qualifies; because of >=, a later entry at the
			// same or a higher Level replaces the pick. Example: a point inside the root (-1) and
			// a level 2 block returns the block.
			int l = -2;
			for(int i = 0;i < _Entity.Count; i ++)
			{
				CodeFlow_Entity cE = _Entity[i];
				if(x >= cE.X && x <= cE.X+cE.Width && y >= cE.Y && y <= cE.Y+cE.Height && cE.Level >= l)
				{
					l = cE.Level;
					result.X = cE.X;
					result.Y = cE.Y;
					result.Width = cE.Width;
					result.Height = cE.Height;
				}
			}
			return result;
		}
	}
}
