/*
 * Wraps one advancement task from the server and reads its name, award and description from the
 * task table. The table is loaded once in the constructor. Each of the three lookups is keyed by
 * Task.id and throws an Exception naming the id when the table has no such entry. State passes the
 * task's state straight through.
 */
using System;
using pEntitys.xml;
using protoc.gameproto;

public class JinJieObject
{
    private JinjierenwuConfig config;
    /// <summary>
    /// Not set by this class.
    /// </summary>
    public bool isNew;

    public JinJieTask Task;

    public JinJieObject(JinJieTask _Task)
    {
        this.Task = _Task;
        this.config = ConfigController.me.LoadConfig<JinjierenwuConfig>();
    }

    public string Label
    {
        get
        {
            if (this.config.JinjierenwuItems.ContainsKey(this.Task.id))
            {
                return this.config.JinjierenwuItems[this.Task.id].name;
            }
            else
            {
                throw new Exception("找不到id=" + Task.id + "的任务");
            }
        }
    }

    public string Award
    {
        get 
        {
            if (this.config.JinjierenwuItems.ContainsKey(this.Task.id))
            {
                JinjierenwuConfig.jinjierenwuItem item = this.config.JinjierenwuItems[this.Task.id];
                return item.award;
            }
            else
            {

                throw new Exception("找不到id=" + Task.id + "的任务");
            }
        }
    }

    public string Descend
    {
        get
        {
            if (this.config.JinjierenwuItems.ContainsKey(this.Task.id))
            {
                return this.config.JinjierenwuItems[this.Task.id].descend;
            }
            else
            {

                throw new Exception("找不到id=" + Task.id + "的任务");
            }
        }
    }
       

    public int State
    {
        get { return this.Task.state; }
    }
}
