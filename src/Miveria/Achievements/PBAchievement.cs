/*
 * Turns achievement data already parsed from JSON dictionaries into plain objects.
 * Achievement.parse and UserAchievement.parse read the top-level fields and then hand each goal
 * dictionary to Goal.Create. Goal.Create in turn builds a Reward and a GoalRequirement from the
 * goal's "reward" and "requirements" entries. A missing key or a value of an unexpected boxed type
 * makes these methods throw, and nothing here catches that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Miveria.Events;
using UnityEngine;

namespace Miveria.Achievements
{
    public class Reward
    {
        public Dictionary<string, object> data;
        /// <summary>
        /// The cast is a reference conversion, so data is the caller's dictionary instance itself,
        /// and it throws InvalidCastException if reward_data is not a Dictionary.
        /// </summary>
        public static Reward Create(IDictionary<string, object> reward_data)
        {
            return new Reward(){
                data = (Dictionary<string,object>)reward_data
            };
        }
    }
    public class GoalRequirement
    { 
        public string op;
        public string field;
        public string value;

        /// <summary>
        /// Each value must be a string or null; a boxed number under "value" makes its cast throw
        /// InvalidCastException.
        /// </summary>
        public static GoalRequirement Create(IDictionary<string, object> req_data)
        {
            return new GoalRequirement()
            {
                op = (string)req_data["operator"],
                field = (string)req_data["field"],
                value = (string)req_data["value"]
            };
        }
    }
    public class Goal
    {
        public string description;
        public Reward reward;
        public GoalRequirement requirement;

        public static Goal Create(IDictionary<string, object> goal_data)
        {
            Goal goal = new Goal();
            goal.description = (string)goal_data["description"];
            // Both entries must hold Dictionary instances; the requirement data is a single
            // object, so each goal carries exactly one requirement.
            Dictionary<string, object> reward_data = (Dictionary<string, object>)(goal_data["reward"]);
            Dictionary<string, object> req_data = (Dictionary<string, object>)(goal_data["requirements"]);

            goal.reward = Reward.Create(reward_data);
            goal.requirement = GoalRequirement.Create(req_data);

            return goal;
        }
    }
    public class Achievement
    { 
        public string id;
        public string name;
        public string description;
        public bool incremental;
        public bool repeatable;
        public int total_goals;

        public List<Goal> goals = new List<Goal>();

        /// <summary>
        /// goals is not cleared first, so every call appends to whatever the list already holds.
        /// </summary>
        internal void parse(ref Dictionary<string, object> ach_data)
        {
            this.id = (string)ach_data["id"];
            this.name =(string) ach_data["name"];
            this.description = (string)ach_data["descr"];
            this.incremental = (bool)ach_data["incremental"];
            this.repeatable = (bool)ach_data["repeatable"];
            // JSON integers arrive boxed as Int64, so they must be unboxed as Int64 before
            // narrowing; unboxing straight to int would throw. For example, a boxed 5L becomes 5.
            this.total_goals = (int)(Int64)ach_data["total_goals"];

            List<object> goals_data = (List<object>)ach_data["goals"];
            foreach (object goal_data in goals_data)
            {
                Dictionary<String, object> goalDict = (Dictionary<String, object>)goal_data;
                Goal goal = Goal.Create(goalDict);
                goals.Add(goal);
            }

        }
    }

    public class UserAchievement
    {
        public PBUser owner;
        public string id;
        public string name;
        public string description;
        public bool incremental;
        public bool repeatable;
        public int total_goals;
        public float completion_percentage;

        public List<Goal> completed_goals = new List<Goal>();
        public Goal next_goal = null;

        public UserAchievement(PBUser owner)
        {
            this.owner = owner;
        }
        internal void parse(IDictionary<string, object> ach_data)
        {
            this.id = (string)ach_data["id"];
            this.name = (string)ach_data["name"];
            this.description = (string)ach_data["descr"];
            this.incremental = (bool)ach_data["incremental"];
            this.repeatable = (bool)ach_data["repeatable"];
            this.total_goals = (int)((Int64)ach_data["total_goals"]);
            // completion can arrive as a double (62.5) or as an Int64 (75); unboxing an Int64 as
            // double throws InvalidCastException.
            try
            {
                this.completion_percentage = (float)((double)ach_data["completion"]);
            }
            catch (InvalidCastException)
            {
                // Reached only when the boxed value is not a double, so 75L becomes 75f here.
                this.completion_percentage = (Int64)ach_data["completion"];
            }

            // A null "next_goal" casts to null, which leaves next_goal null instead of calling
            // Goal.Create.
            Dictionary<string, object> next_goal_data = (Dictionary<string, object>)ach_data["next_goal"];
            this.next_goal = (next_goal_data == null) ? null : Goal.Create(next_goal_data);

            // Like goals in Achievement, completed_goals is appended to without being cleared.
            List<object> goals_data = (List<object>)ach_data["completed_goals"];
            foreach (object goal_data in goals_data)
            {
                Dictionary<String, object> goalDict = (Dictionary<String, object>)goal_data;
                Goal goal = Goal.Create(goalDict);
                completed_goals.Add(goal);
            }

        }
    }
}
